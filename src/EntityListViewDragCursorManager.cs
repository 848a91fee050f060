namespace ElleLix.Visualization.Controls
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Windows.Media.Media3D;
    using ElleLix.Visualization.Services.Diagnostics;
    using Forms = System.Windows.Forms;

    /// <summary>
    /// Class extends the ListViewDragCursorManager class to implement Drag and Drop across different EntityListView Controls
    /// </summary>
    /// <typeparam name="T">Template parameter.</typeparam>
    public class EntityListViewDragCursorManager<T> where T : class
    {
        /// <summary>
        /// Enables the drag drop from listview.
        /// </summary>
        private bool canInitiateDrag;

        /// <summary>
        /// Provides the drag visual
        /// </summary>
        private DragAdorner dragAdorner;

        /// <summary>
        /// Provides the value for the Opacity property of the drag visual
        /// </summary>
        private double dragAdornerOpacity;

        /// <summary>
        /// Holds the index of the item to be selected.
        /// </summary>
        private int indexToSelect;

        /// <summary>
        /// Holds the state if the drag is in progress.
        /// </summary>
        private bool isDragInProgress;

        /// <summary>
        /// Holds the instance of the item under drag cursor. This may or may not be the item
        /// being dragged.
        /// </summary>
        private T itemUnderDragCursor;

        /// <summary>
        /// Represents an instance of EntityListView.
        /// </summary>
        private EntityListView listView;

        /// <summary>
        /// Provides the point at when the mouse was pressed.
        /// </summary>
        private Point pointMouseDown;

        /// <summary>
        /// Provides the adorner that is used for displaying the reorder drag visual.
        /// </summary>
        private REOrderingDragAdorner dropTargetAdorner;

        /// <summary>
        /// Provides the instance of EntityDropInfo.        
        /// </summary>
        private EntityDropInfo dropInfo;

        /// <summary>
        /// Keeps track of the offset for scrolling.
        /// </summary>
        private double scrollPreviousOffset;

        /// <summary>
        /// Keeps track of previous scroll direction.
        /// </summary>
        private ScrollMovement previousscrollMovement;

        /// <summary>
        /// Represents an instance of DiagnosticsProvider.
        /// </summary>
        private DiagnosticsProvider diagProvider = new DiagnosticsProvider(true);

        /// <summary>
        /// Initializes a new instance of the EntityListViewDragCursorManager class.
        /// </summary>
        public EntityListViewDragCursorManager()
        {
            this.canInitiateDrag = false;
            this.dragAdornerOpacity = 0.7;
            this.indexToSelect = -1;
        }

        /// <summary>
        /// Initializes a new instance of the EntityListViewDragCursorManager class.
        /// </summary>
        /// <param name="listView">The ListView that is to be managed.</param>
        public EntityListViewDragCursorManager(EntityListView listView) : this()
        {
            this.ListView = listView;
        }

        /// <summary>
        /// Holds the drag opacity.
        /// </summary>
        public double DragAdornerOpacity
        {
            get { return this.dragAdornerOpacity; }
            set { this.dragAdornerOpacity = value; }
        }

        /// <summary>
        /// Gets a value indicating whether drag is in progress.
        /// </summary>
        public bool IsDragInProgress
        {
            get { return this.isDragInProgress; }
            private set { this.isDragInProgress = value; }
        }

        /// <summary>
        /// Provides the list view instance on which this instance operates.
        /// </summary>
        public EntityListView ListView
        {
            get { return this.listView; }
            set
            {
                //// Detach from the existing instance
                if (this.listView != null)
                {
                    if (this.listView.InternalDragSupport)
                    {
                        this.listView.PreviewMouseLeftButtonDown -= this.ListView_PreviewMouseLeftButtonDown;
                        this.listView.PreviewMouseMove -= this.ListView_PreviewMouseMove;
                        this.listView.DragOver -= this.ListView_DragOver;
                        this.listView.DragLeave -= this.ListView_DragLeave;
                        this.listView.DragEnter -= this.ListView_DragEnter;
                    }

                    if (this.listView.InternalDropSupport)
                    {
                        this.listView.PreviewDrop -= this.ListView_PreviewDrop;
                    }
                }

                this.listView = value;

                //// Attach to the new instance.
                if (this.listView != null)
                {
                    if (this.listView.AllowDrop == false)
                    {
                        this.listView.AllowDrop = true;
                    }

                    if (this.listView.InternalDragSupport)
                    {
                        this.listView.PreviewMouseLeftButtonDown += this.ListView_PreviewMouseLeftButtonDown;
                        this.listView.PreviewMouseMove += this.ListView_PreviewMouseMove;
                        this.listView.DragOver += this.ListView_DragOver;
                        this.listView.DragLeave += this.ListView_DragLeave;
                        this.listView.DragEnter += this.ListView_DragEnter;
                    }

                    if (this.listView.InternalDropSupport)
                    {
                        this.listView.PreviewDrop += this.ListView_PreviewDrop;
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the data instance that is under the drag cursor.
        /// </summary>
        private T ItemUnderDragCursor
        {
            get { return this.itemUnderDragCursor; }
            set
            {
                if (this.itemUnderDragCursor == value)
                {
                    return;
                }

                this.itemUnderDragCursor = value;
            }
        }

        /// <summary>
        /// Find out whether the mouse is over any of the ScrollBars in the list box.
        /// </summary>
        private bool IsMouseOverScrollbar
        {
            get
            {
                Point ptMouse = this.GetMousePosition(this.listView);
                HitTestResult mouseHit = VisualTreeHelper.HitTest(this.listView, ptMouse);

                if (mouseHit == null)
                {
                    return false;
                }

                DependencyObject hit = mouseHit.VisualHit;
                while (hit != null)
                {
                    if (hit is ScrollBar)
                    {
                        return true;
                    }

                    // Using a Visual methods works for everything except a 3D visual
                    if (hit is Visual || hit is Visual3D)
                    {
                        hit = VisualTreeHelper.GetParent(hit);
                    }
                    else
                    {
                        // Fall back to the logical tree of 3D is involved.  But don't use this method consistently since it is slower
                        hit = LogicalTreeHelper.GetParent(hit);
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// Get's the ListViewItem at the given index.
        /// </summary>
        /// <param name="index">Index of ListViewItem.</param>
        /// <returns>Returns the instance of the ListViewItem or null.</returns>
        private ListViewItem GetListViewItem(int index)
        {
            if (this.listView.ItemContainerGenerator == null || this.listView.ItemContainerGenerator.Status != GeneratorStatus.ContainersGenerated || index < 0)
            {
                return null;
            }

            return this.listView.ItemContainerGenerator.ContainerFromIndex(index) as ListViewItem;
        }

        /// <summary>
        /// Gets or sets the drop target adorner renderer.
        /// </summary>
        private REOrderingDragAdorner DropTargetAdorner
        {
            get
            {
                return this.dropTargetAdorner;
            }

            set
            {
                if (this.dropTargetAdorner != null)
                {
                    this.dropTargetAdorner.Detach();
                }

                this.dropTargetAdorner = value;
            }
        }

        /// <summary>
        /// Frees up resources
        /// </summary>
        /// <param name="adornerLayer">Adorner layer instance</param>
        private void FinishDragOperation(AdornerLayer adornerLayer)
        {
            try
            {
                this.scrollPreviousOffset = 0;
                this.previousscrollMovement = ScrollMovement.None;

                if (this.ItemUnderDragCursor != null)
                {
                    this.ItemUnderDragCursor = null;
                }

                if (adornerLayer != null)
                {
                    adornerLayer.Remove(this.dragAdorner);
                    this.dragAdorner = null;
                }

                if (this.dropTargetAdorner != null)
                {
                    this.dropTargetAdorner.Detach();
                    this.dropTargetAdorner = null;
                }
            }
            catch
            {
                ////Ignore any exceptions thrown while disposing of the adorner layer.
            }
        }

        //// Using the entire UI space of the List Item to determine if it is under the mouse makes
        //// it easier to pick up the element for drag and drop.

        #region Manage insertation adorner

        /// <summary>
        /// Provides the index of the item over which the mouse is currently positioned.
        /// </summary>
        public int IndexUnderDragCursor
        {
            get
            {
                int index = -1;
                if (this.listView == null || this.listView.Items == null) 
                {
                    return index;
                }

                for (int i = 0; i < this.listView.Items.Count; i++)
                {
                    ListViewItem item = this.GetListViewItem(i);
                    if (item != null && this.IsMouseOver(item))
                    {
                        index = i;
                        break;
                    }
                }

                return index;
            }
        }
        #endregion
        /// <summary>
        /// Initializes the adorner layer and the Drag Adorner instance
        /// </summary>
        /// <param name="itemToDrag">A reference to the entity that is to be dragged</param>
        /// <returns>The initialized Adorner layer instance</returns>
        private AdornerLayer InitializeAdornerLayer(ListViewItem itemToDrag)
        {
            // Get the layer.  This is where we add our "dragAdorner"
            AdornerLayer adornerLayer = AdornerLayer.GetAdornerLayer(this.listView);

            if (this.dragAdorner != null && adornerLayer != null)
            {
                adornerLayer.Remove(this.dragAdorner);
            }

            // Create the brush and the adorner for dragging
            VisualBrush brush = new VisualBrush(itemToDrag);
            this.dragAdorner = new DragAdorner(this.listView, itemToDrag.RenderSize, brush);

            // "Pull" the visual from the original and make it transparent
            this.dragAdorner.Opacity = this.DragAdornerOpacity;

            // Add it to the adorner layer                
            if (adornerLayer != null)
            {
                adornerLayer.Add(this.dragAdorner);
            }

            // Record the location of the mouse when the left button is depressed (relative to what is to be moved)
            this.pointMouseDown = this.GetMousePosition(this.listView);

            return adornerLayer;
        }

        /// <summary>
        /// Checks if the mouse is over the specified element
        /// </summary>
        /// <param name="target">Target element instance</param>
        /// <returns>True indicates that the mouse is over the element</returns>
        private bool IsMouseOver(Visual target)
        {
            // We need to use GetMousePosition to figure out the cursor
            // coordinates because, during a DragOver event, the default
            // GetPosition does not return a valid position.
            Rect bounds = VisualTreeHelper.GetDescendantBounds(target);
            Point mousePos = this.GetMousePosition(target);

            return bounds.Contains(mousePos);
        }

        /// <summary>
        /// Update the location of the Drag Adorner instance
        /// </summary>
        /// <param name="movement">Scroll movement direction.</param>
        private void UpdateDragAdornerLocation(ScrollMovement movement = ScrollMovement.None)
        {
            if (this.listView.ViewMode == ViewMode.Tile)
            {
                this.UpdateDragAdornerLocationInTileView(movement);
            }
            else if (this.listView.ViewMode == ViewMode.Detail)
            {
                this.UpdateDragAdornerLocationInDetailsView();
            }
        }

        /// <summary>
        /// Update adorner location when list view is in tile view.
        /// </summary>
        /// <param name="movement">Scroll movement direction.</param>
        private void UpdateDragAdornerLocationInTileView(ScrollMovement movement = ScrollMovement.None)
        {
            if (this.dragAdorner != null)
            {
                Point pointMouseTemp = this.GetMousePosition(this.ListView);
                ListViewItem item = this.GetListViewItem(this.indexToSelect);
                if (item == null)
                {
                    return;
                }

                int itemWidth = Convert.ToInt32(item.ActualWidth);
                int itemHeight = Convert.ToInt32(item.ActualHeight);
                this.GetScrollDistance(itemWidth, movement);

                double offsetX = pointMouseTemp.X - (itemWidth / 2);
                double offsetY = pointMouseTemp.Y - (itemHeight / 2);
                this.dragAdorner.SetOffsets(offsetX, offsetY);
            }
        }

        /// <summary>
        /// Get scroll distance.
        /// </summary>
        /// <param name="listItemWidth">List item width.</param>
        /// <param name="movement">Scroll movement direction.</param>
        /// <returns>Scroll distance</returns>
        private double GetScrollDistance(int listItemWidth, ScrollMovement movement = ScrollMovement.None)
        {
            double scrollDistance = 0;
            double offsetDistanceFromRightmost = 0;
            ScrollViewer listViewScrollViewer = null;

            Decorator itemsControlDecorator = VisualTreeHelper.GetChild(this.listView, 0) as Decorator;

            if (itemsControlDecorator != null)
            {
                listViewScrollViewer = itemsControlDecorator.Child as ScrollViewer;

                if (listViewScrollViewer != null)
                {
                    if (movement == ScrollMovement.None && this.previousscrollMovement != ScrollMovement.Right && this.previousscrollMovement != ScrollMovement.Left)
                    {
                        scrollDistance = listViewScrollViewer.ContentHorizontalOffset;
                    }
                    else if (movement == ScrollMovement.Right)
                    {
                        this.previousscrollMovement = ScrollMovement.Right;
                    }
                    else if (movement == ScrollMovement.Left || this.previousscrollMovement == ScrollMovement.Left)
                    {
                        this.previousscrollMovement = ScrollMovement.Left;
                        if (this.scrollPreviousOffset != 0)
                        {
                            offsetDistanceFromRightmost = listViewScrollViewer.ScrollableWidth - listViewScrollViewer.HorizontalOffset + this.scrollPreviousOffset - listItemWidth;
                        }
                        else
                        {
                            this.scrollPreviousOffset = 2 * listViewScrollViewer.HorizontalOffset - listViewScrollViewer.ScrollableWidth;
                        }

                        scrollDistance = listViewScrollViewer.ContentHorizontalOffset + offsetDistanceFromRightmost;
                    }
                }
            }

            return scrollDistance;
        }

        /// <summary>
        /// Update adorner location when list view is in detail view.
        /// </summary>
        private void UpdateDragAdornerLocationInDetailsView()
        {
            if (this.dragAdorner != null && this.ListView != null)
            {
                var item = this.GetListViewItem(this.indexToSelect);
                if (item != null)
                {
                    // First calculate the mouse's offset relative to when the drag began
                    Point mousePostion = this.GetMousePosition(this.ListView);
                    double mouseOffsetX = mousePostion.X - this.pointMouseDown.X;

                    // Then set the Y based on the items on top so it lines up properly and translates that to be an offset
                    Point translatedPosition = item.TranslatePoint(new Point(0, 0), this.ListView);
                    double translatedY = translatedPosition.Y + mousePostion.Y - this.pointMouseDown.Y;
                    this.dragAdorner.SetOffsets(mouseOffsetX, translatedY);
                }
            }
        }
        /// <summary>
        /// Update adorner source
        /// </summary>
        /// <param name="sender">The ListBox</param>
        /// <param name="e">Arguments</param>
        private void CreateAndUpdateInsertdragAdorner(object sender, DragEventArgs e)
        {
            this.dropInfo = new EntityDropInfo(sender, e)
            {
               DropTargetAdorner = typeof(REOrderingDragAdorner)
            };            

            ItemsControl itemControl = sender as ItemsControl;
            if (itemControl == null)
            {
                return;
            }

            UIElement adornedControl = itemControl.GetVisualDescendent<System.Windows.Controls.ItemsPresenter>();

            if (this.dropInfo.DropTargetAdorner == null)
            {
                this.DropTargetAdorner = null;  
            }
            else
            {
                this.DropTargetAdorner = new REOrderingDragAdorner(adornedControl);
            }

            if (this.DropTargetAdorner != null)
            {
               this.DropTargetAdorner.EntityDropInfoInstance = this.dropInfo;
               this.DropTargetAdorner.InvalidateVisual();
            }
        }

        /// <summary>
        /// Provides the mouse position on the given visual.
        /// </summary>
        /// <param name="relativeTo">The visual relative to which the mouse position needs to be obtained.</param>
        /// <returns>The mouse position relative to the given visual.</returns>
        public Point GetMousePosition(Visual relativeTo)
        {
            System.Drawing.Point mousePosition = Forms.Control.MousePosition;
            Point notAdaptedPoint = new Point(mousePosition.X, mousePosition.Y);

            if (relativeTo == null)
            {
                return notAdaptedPoint;
            }

            return relativeTo.PointFromScreen(notAdaptedPoint);
        }

        /// <summary>
        /// The Drag and Drop operation happens here.
        /// </summary>
        /// <param name="sender">Sender of the drag drop.</param>
        /// <param name="e">Arguments.</param>
        private void PerformDragOperation(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            EntityListView source = (EntityListView)sender;
            if (source == null)
            {
                return;
            }

            // Find the data behind the ListViewItem
            object item = this.GetDataFromListBox(source, e.GetPosition(source));

            ////Initialize the drag & drop operation
            if (item != null)
            {
                DelegateCommandParameter cmdParam = new DelegateCommandParameter();
                cmdParam.OriginalSource = item;
                cmdParam.DropInfo = this.dropInfo;

                ////Send in the Drag Index
                cmdParam.DraggedItemIndex = this.indexToSelect;

                cmdParam.Source = EntityListViewDragCursorManager<T>.PrepareDataObject(source);
                DragDrop.DoDragDrop(source, cmdParam, DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Provides the instance of the item under the given Point instance.
        /// </summary>
        /// <param name="source">Source list.</param>
        /// <param name="point">Point in question.</param>
        /// <returns>Instance of the item or null.</returns>
        /// <remarks>The Point instance has to be relative to the Source instance.</remarks>
        public object GetDataFromListBox(ItemsControl source, Point point)
        {
            if (source == null)
            {
                return null;
            }

            UIElement element = source.InputHitTest(point) as UIElement;
            if (element != null)
            {
                object data = DependencyProperty.UnsetValue;
                while (data == DependencyProperty.UnsetValue)
                {
                    // Try to get data object from the ListBoxItem
                    if (element == null)
                    {
                        break;
                    }

                    data = source.ItemContainerGenerator.ItemFromContainer(element);

                    // If we could't get the data object, move up the VisualTree
                    if (data == DependencyProperty.UnsetValue)
                    {
                        element = VisualTreeHelper.GetParent(element) as UIElement;
                    }

                    // If we've reached the ListBox itself, then stop
                    if (element == source)
                    {
                        return null;
                    }
                }

                if (!Equals(data, DependencyProperty.UnsetValue))
                {
                    // If we found the data object, then return it
                    return data;
                }
            }

            return null;
        }

        /// <summary>
        /// Dragging the complete selection set out of the list view
        /// </summary>
        /// <param name="parent">Listview represents the selection set</param>
        /// <returns>Data object with the selection set</returns>
        private static DataObject PrepareDataObject(EntityListView parent)
        {
            DataObject result = null;
            if (parent != null && parent.SelectedItems != null)
            {
                int count = parent.SelectedItems.Count;
                if (count > 0)
                {
                    result = new DataObject();
                    result.SetData(parent.SelectedItems);
                }
            }

            return result;
        }
        #region Drag Event handlers

        /// <summary>
        /// Raised for the MouseLeftButtonDown event on the ListView instance
        /// </summary>
        /// <param name="sender">The ListView</param>
        /// <param name="e">Arguments</param>
        private void ListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.listView == null || PresentationSource.FromVisual(this.listView) == null)
            {
                return;
            }

            // Do not initiate a drag when the mouse is over a scrollbar.
            if (this.IsMouseOverScrollbar)
            {
                this.canInitiateDrag = false;
                return;
            }

            int index = this.IndexUnderDragCursor;
            this.canInitiateDrag = index > -1;

            if (this.canInitiateDrag)
            {
                // Remember the location and index of the ListViewItem the user clicked on
                this.pointMouseDown = this.GetMousePosition(this.listView);
                this.indexToSelect = index;
            }
            else
            {
                this.pointMouseDown = new Point(-10000, -10000);
                this.indexToSelect = -1;
            }
        }

        /// <summary>
        /// Raised for the MouseMove event
        /// </summary>
        /// <param name="sender">The ListView</param>
        /// <param name="e">Arguments</param>
        private void ListView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton != MouseButtonState.Pressed)
            {
                return;
            }

            if (this.listView == null || PresentationSource.FromVisual(this.listView) == null)
            {
                return;
            }

            int numberOfItemsSelcted = 0;

            ////If any item is selected in the list view to be dragged, then the drag operation code will go in.
            if (this.listView.SelectedItem == null)
            {
                return;
            }

            ListViewItem item = this.GetListViewItem(this.indexToSelect);
            if (item == null)
            {
                return;
            }

            item.IsSelected = true;
            AdornerLayer adornerLayer = this.InitializeAdornerLayer(item);                      

            if (this.listView.ItemsSource == null)
            {
                return;
            }

            ////Finding the number of items selected. This will be used to display the number in the drag visual.
            foreach (ListItemViewModel itemViewModel in this.listView.ItemsSource)
            {
                if (itemViewModel.IsSelected)
                {
                    numberOfItemsSelcted++;
                }
            }

            this.dragAdorner.SetDragItemsCount(numberOfItemsSelcted);
            this.IsDragInProgress = true;
            this.PerformDragOperation(sender, e);
            this.FinishDragOperation(adornerLayer);
            this.IsDragInProgress = false; 
            this.indexToSelect = -1;
        }

        /// <summary>
        /// Raised for the DragOver event
        /// </summary>
        /// <param name="sender">The ListView</param>
        /// <param name="e">Arguments</param>
        private void ListView_DragOver(object sender, DragEventArgs e)
        {
            if (this.listView == null || this.listView.Items == null)
            {
                return;
            }

            e.Effects = DragDropEffects.Move;

            ScrollMovement movement = EntityListViewDragCursorManager<T>.Scroll((DependencyObject)sender, e);
            this.UpdateDragAdornerLocation(movement);

            if (this.listView.IsReorderSupported)
            {
                this.CreateAndUpdateInsertdragAdorner(sender, e);
            }

            // If we are hovering over an item, cache it
            int index = this.IndexUnderDragCursor;
            this.ItemUnderDragCursor = index >= 0 ? this.ListView.Items[index] as T : default(T);
        }

        /// <summary>
        /// Raised for the DragLeave event
        /// </summary>
        /// <param name="sender">The ListView</param>
        /// <param name="e">Arguments</param>
        private void ListView_DragLeave(object sender, DragEventArgs e)
        {
            if (!this.IsMouseOver(this.listView))
            {
                // If we don't reset the current cached item then if the user ultimately drops the item
                // outside the bounds of the list the drop target will still his last item and incorrectly
                // perform a drop.
                if (this.ItemUnderDragCursor != null)
                {
                    this.ItemUnderDragCursor = null;
                }

                if (this.dragAdorner != null)
                {
                    this.dragAdorner.Visibility = Visibility.Hidden;
                }

                if (this.DropTargetAdorner != null)
                {
                    this.DropTargetAdorner.Visibility = Visibility.Hidden;
                }
            }
        }

        /// <summary>
        /// Raised when dragged over the listview.
        /// </summary>
        /// <param name="sender">Sender control.</param>
        /// <param name="e">Arguments.</param>
        private void ListView_DragEnter(object sender, DragEventArgs e)
        {
            // Redisplay the Drag Visual hid when the earlier drag leave
            if (this.dragAdorner != null && this.dragAdorner.Visibility != Visibility.Visible)
            {
                this.UpdateDragAdornerLocation(ScrollMovement.None);
                this.dragAdorner.Visibility = Visibility.Visible;

                if (this.DropTargetAdorner != null)
                {
                    this.DropTargetAdorner.Visibility = Visibility.Visible;
                }
            }
        }

        /// <summary>
        /// Raised for the Drop event
        /// </summary>
        /// <param name="sender">The ListView</param>
        /// <param name="e">Arguments</param>
        private void ListView_PreviewDrop(object sender, DragEventArgs e)
        {
            if ((sender == null) || (e == null) || (e.Data == null))
            {
                return;
            }

            ////Drop where as the source is elsewhere (any custom UI)
            EntityListView target = sender as EntityListView;
            DelegateCommandParameter parameter = null;
            try
            {
                parameter = e.Data.GetData(typeof(DelegateCommandParameter)) as DelegateCommandParameter;
            }
            catch (COMException)
            {
                ////This exception was not handled due to some special scenario. So Adding the exception handling. 
                this.diagProvider.LogInfo()(ControlResources.UnsupportedDragAndDrop);
                return;
            }

            //// Should have  a guard or else the parameter will have an empty original source field.                
            if (parameter != null && target != null)
            {
                parameter.DropInfo = this.dropInfo;
                object item = this.GetDataFromListBox(target, e.GetPosition(target));
                parameter.Target = item;
                parameter.DragSourceControlType = sender.GetType();
                parameter.IsDragInitiatedFromEntityListView = true;
                e.Data.SetData(parameter);
                return;
            }

            if (parameter != null)
            {
                return;
            }

            // Set the COM Data of the drag to include the type of Listview Source (dragsource)
            parameter = new DelegateCommandParameter();
            parameter.Source = e.Data;
            parameter.OriginalSource = e.OriginalSource;
            parameter.DragSourceControlType = sender.GetType();
            parameter.IsDragInitiatedFromEntityListView = false;
            e.Data.SetData(parameter);
        }
        #endregion
        #region Helper Methods

        /// <summary>
        /// Performs scroll operations
        /// </summary>
        /// <param name="o">Dependency object type</param>
        /// <param name="e">Drag event arguments</param>
        /// <returns>Scroll Movement</returns>
        private static ScrollMovement Scroll(DependencyObject o, DragEventArgs e)
        {
            if (o == null || e == null)
            {
                return ScrollMovement.None;
            }

            ScrollViewer scroller = o.GetVisualDescendent<ScrollViewer>();
            if (scroller != null)
            {
                Point scrollMousePoint = e.GetPosition(scroller);
                double verticalPos = scrollMousePoint.Y;
                double horizontalPos = scrollMousePoint.X;
                double dragFrameThickness = Math.Min(scroller.FontSize * 2, scroller.ActualHeight / 2);

                if (horizontalPos >= scroller.ActualWidth - dragFrameThickness)
                {
                    if (scroller.HorizontalOffset < (scroller.ExtentWidth - scroller.ViewportWidth))
                    {
                        scroller.LineRight();
                        return ScrollMovement.Right;
                    }
                }

                if (horizontalPos < dragFrameThickness)
                {
                    if (scroller.HorizontalOffset > 0)
                    {
                        scroller.LineLeft();
                        return ScrollMovement.Left;
                    }
                }

                // Vertical Scrolling.                
                if (verticalPos >= scroller.ActualHeight - dragFrameThickness)
                {
                    if (scroller.VerticalOffset < (scroller.ExtentHeight - scroller.ViewportHeight))
                    {
                        scroller.LineDown();
                        return ScrollMovement.Top;
                    }
                }

                if (verticalPos < dragFrameThickness)
                {
                    if (scroller.VerticalOffset > 0)
                    {
                        scroller.LineUp();
                        return ScrollMovement.Bottom;
                    }
                }
            }

            return ScrollMovement.None;
        }
        #endregion
    }
}
