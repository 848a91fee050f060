namespace ElleLix.Visualization.Controls
{
    using System.Globalization;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Media;

    /// <summary>
    /// Draws the picture of the dragged item, and how many items are dragged, over a list.
    /// </summary>
    public class DragAdorner : Adorner
    {
        /// <summary>
        /// The size of the picture.
        /// </summary>
        private readonly Size size;

        /// <summary>
        /// The picture of the dragged item.
        /// </summary>
        private readonly Brush brush;

        /// <summary>
        /// The distance of the picture from the left of the adorned element.
        /// </summary>
        private double left;

        /// <summary>
        /// The distance of the picture from the top of the adorned element.
        /// </summary>
        private double top;

        /// <summary>
        /// How many items are dragged; 0 draws no count.
        /// </summary>
        private int dragItemsCount;

        /// <summary>
        /// Initializes a new instance of the DragAdorner class.
        /// </summary>
        /// <param name="adornedElement">The list the picture moves over.</param>
        /// <param name="size">The size of the picture.</param>
        /// <param name="brush">The picture of the dragged item.</param>
        public DragAdorner(UIElement adornedElement, Size size, Brush brush) : base(adornedElement)
        {
            this.size = size;
            this.brush = brush;
            this.IsHitTestVisible = false;
        }

        /// <summary>
        /// Moves the picture to the given place over the adorned element.
        /// </summary>
        /// <param name="left">The distance from the left of the adorned element.</param>
        /// <param name="top">The distance from the top of the adorned element.</param>
        public void SetOffsets(double left, double top)
        {
            this.left = left;
            this.top = top;
            AdornerLayer layer = VisualTreeHelper.GetParent(this) as AdornerLayer;
            if (layer != null)
            {
                layer.Update(this.AdornedElement);
            }
        }

        /// <summary>
        /// Sets how many items are dragged, which is drawn on the picture.
        /// </summary>
        /// <param name="count">The number of dragged items.</param>
        public void SetDragItemsCount(int count)
        {
            this.dragItemsCount = count;
            this.InvalidateVisual();
        }

        /// <summary>
        /// Places the picture at its offsets.
        /// </summary>
        /// <param name="transform">The transform of the adorned element.</param>
        /// <returns>The transform of the picture.</returns>
        public override GeneralTransform GetDesiredTransform(GeneralTransform transform)
        {
            GeneralTransformGroup result = new GeneralTransformGroup();
            result.Children.Add(base.GetDesiredTransform(transform));
            result.Children.Add(new TranslateTransform(this.left, this.top));
            return result;
        }

        /// <summary>
        /// Draws the picture and the count.
        /// </summary>
        /// <param name="drawingContext">The drawing context.</param>
        protected override void OnRender(DrawingContext drawingContext)
        {
            drawingContext.DrawRectangle(this.brush, null, new Rect(this.size));
            if (this.dragItemsCount > 0)
            {
                FormattedText text = new FormattedText(
                    this.dragItemsCount.ToString(CultureInfo.CurrentCulture),
                    CultureInfo.CurrentCulture,
                    FlowDirection.LeftToRight,
                    new Typeface("Segoe UI"),
                    14,
                    Brushes.White,
                    VisualTreeHelper.GetDpi(this).PixelsPerDip);
                Rect badge = new Rect(this.size.Width - text.Width - 8, 0, text.Width + 8, text.Height);
                drawingContext.DrawRectangle(Brushes.Teal, null, badge);
                drawingContext.DrawText(text, new Point(badge.X + 4, 0));
            }
        }
    }
}
