namespace ElleLix.Visualization.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Media;

    /// <summary>
    /// Represents the class that is used to display the reordering visual when dragged over.
    /// </summary>
    public class REOrderingDragAdorner : Adorner
    {
        /// <summary>
        /// Represent the size of the arrow
        /// </summary>
        private const int TriangleSize = 4;

        /// <summary>
        /// Provides the adorner layer for hiding the adorner.
        /// </summary>
        private AdornerLayer adornerLayer;

        /// <summary>
        /// Represents the instance of the line pen used for drawing.
        /// </summary>
        private static Pen pen;

        /// <summary>
        /// Represents and instance of the triangle.
        /// </summary>
        private static PathGeometry triangle;

        /// <summary>
        /// Initializes a new instance of the REOrderingDragAdorner class.
        /// </summary>
        /// <param name="adornedElement">The element that this instance will adorn.</param>
        public REOrderingDragAdorner(UIElement adornedElement) : base(adornedElement)
        {
            this.adornerLayer = AdornerLayer.GetAdornerLayer(adornedElement);
            this.adornerLayer?.Add(this);

            this.IsHitTestVisible = false;
        }

        /// <summary>
        /// Gets or sets the drop target entity info instance.
        /// </summary>
        public EntityDropInfo EntityDropInfoInstance { get; set; }

        /// <summary>
        /// Removes the adorner from the adorer layer.
        /// </summary>
        public void Detach()
        {
            if (this.adornerLayer != null)
            {
                this.adornerLayer.Remove(this);
            }
        }

        /// <summary>
        /// This provides the drawing functionality
        /// </summary>
        /// <param name="drawingContext">DrawingContext instance.</param>        
        protected override void OnRender(DrawingContext drawingContext)
        {
            ItemsControl itemControl = this.GetItemControl();
            if (itemControl == null)
            {
                return;
            }

            int index = Math.Min(this.EntityDropInfoInstance.InsertIndex, itemControl.Items.Count - 1);

            UIElement item = (UIElement)itemControl.ItemContainerGenerator.ContainerFromIndex(index);
            if (item == null)
            {
                return;
            }

            Rect rect = new Rect(
                       item.TranslatePoint(new Point(), this.AdornedElement),
                       item.RenderSize);

            Point point1, point2;
            double rotation = 0;
            if (this.EntityDropInfoInstance.VisualTargetOrientation == Orientation.Vertical)
            {
                if (this.EntityDropInfoInstance.InsertIndex == itemControl.Items.Count)
                {
                    rect.Y += item.RenderSize.Height;
                }

                point1 = new Point(rect.X, rect.Y);
                point2 = new Point(rect.Right, rect.Y);
            }
            else
            {
                if (EntityDropInfoInstance.InsertIndex == itemControl.Items.Count)
                {
                    rect.X += item.RenderSize.Width;
                }

                point1 = new Point(rect.X, rect.Y);
                point2 = new Point(rect.X, rect.Bottom);
                rotation = 90;
            }

            DrawReorderingIcon(point1, point2, drawingContext, rotation);
        }

        /// <summary>
        /// Gets the items control instance.
        /// </summary>
        /// <returns>The items control instance.</returns>
        private ItemsControl GetItemControl()
        {
            if (this.EntityDropInfoInstance == null || this.EntityDropInfoInstance.VisualTarget == null)
            {
                return null;
            }

            ItemsControl itemControl = this.EntityDropInfoInstance.VisualTarget as ItemsControl;

            if (itemControl == null || !this.EntityDropInfoInstance.IsReordering)
            {
                return null;
            }

            ItemsControl itemsControl;
            if (this.EntityDropInfoInstance.VisualTargetItem != null)
            {
                itemsControl = ItemsControl.ItemsControlFromItemContainer(this.EntityDropInfoInstance.VisualTargetItem);
            }
            else
            {
                itemsControl = itemControl;
            }

            return itemsControl;
        }

        /// <summary>
        /// Draws the drag visual element.
        /// </summary>
        /// <param name="point1">The topmost point.</param>
        /// <param name="point2">The lowest point.</param>
        /// <param name="drawingContext">DrawingContext instance.</param>
        /// <param name="rotation">Rotation to be applied</param>
        private static void DrawReorderingIcon(Point point1, Point point2, DrawingContext drawingContext, double rotation)
        {
            drawingContext.DrawLine(pen, point1, point2);
            DrawTriangle(drawingContext, point1, rotation);
            DrawTriangle(drawingContext, point2, 180 + rotation);
        }

        /// <summary>
        /// Draws the triangle element.
        /// </summary>
        /// <param name="drawingContext">DrawingContext instance.</param>
        /// <param name="origin">The origin of the triangle.</param>
        /// <param name="rotation">Amount if rotation.</param>
        private static void DrawTriangle(DrawingContext drawingContext, Point origin, double rotation)
        {
            drawingContext.PushTransform(new TranslateTransform(origin.X, origin.Y));
            drawingContext.PushTransform(new RotateTransform(rotation));
            drawingContext.DrawGeometry(pen.Brush, null, triangle);
            drawingContext.Pop();
            drawingContext.Pop();
        }

        /// <summary>
        /// Initializes the static instances.
        /// </summary>
        static REOrderingDragAdorner()
        {
            pen = new Pen(Brushes.Gray, 3);
            pen.Freeze();

            LineSegment firstLine = new LineSegment(
                                        new Point(0, (-REOrderingDragAdorner.TriangleSize)),
                                        false);
            firstLine.Freeze();

            LineSegment secondLine = new LineSegment(
                                        new Point(0, REOrderingDragAdorner.TriangleSize),
                                        false);
            secondLine.Freeze();

            PathFigure figure = new PathFigure() { StartPoint = new Point(REOrderingDragAdorner.TriangleSize, 0) };

            figure.Segments.Add(firstLine);
            figure.Segments.Add(secondLine);
            figure.Freeze();

            triangle = new PathGeometry();
            triangle.Figures.Add(figure);
            triangle.Freeze();
        }

    }
}
