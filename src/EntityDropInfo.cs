namespace ElleLix.Visualization.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using ElleLix.Visualization.CommonUI.CommonTools;

    /// <summary>
    /// Tells where an item dragged over a list would be dropped.
    /// </summary>
    public class EntityDropInfo
    {
        /// <summary>
        /// Initializes a new instance of the EntityDropInfo class.
        /// </summary>
        /// <param name="sender">The list the item is dragged over.</param>
        /// <param name="e">The arguments of the drag event.</param>
        public EntityDropInfo(object sender, DragEventArgs e)
        {
            this.VisualTarget = sender as UIElement;
            this.VisualTargetOrientation = Orientation.Vertical;
            ItemsControl list = sender as ItemsControl;
            if (list == null)
            {
                return;
            }

            ItemsPresenter presenter = list.GetVisualDescendent<ItemsPresenter>();
            DependencyObject panel = presenter == null ? null : presenter.GetVisualDescendent<Panel>();
            if (panel is StackPanel)
            {
                this.VisualTargetOrientation = ((StackPanel)panel).Orientation;
            }
            else if (panel is VirtualizingStackPanel)
            {
                this.VisualTargetOrientation = ((VirtualizingStackPanel)panel).Orientation;
            }
            else if (panel is WrapPanel)
            {
                this.VisualTargetOrientation = ((WrapPanel)panel).Orientation;
            }

            ListBoxItem item = UIHelper<ItemsControl, ListBoxItem>.GetItem(list, e.GetPosition(list));
            this.VisualTargetItem = item;
            this.InsertIndex = list.Items.Count;
            if (item != null)
            {
                Point position = e.GetPosition(item);
                bool pastMiddle = this.VisualTargetOrientation == Orientation.Vertical
                    ? position.Y > item.ActualHeight / 2
                    : position.X > item.ActualWidth / 2;
                this.InsertIndex = list.ItemContainerGenerator.IndexFromContainer(item) + (pastMiddle ? 1 : 0);
            }

            DelegateCommandParameter parameter = e.Data.GetDataPresent(typeof(DelegateCommandParameter))
                ? e.Data.GetData(typeof(DelegateCommandParameter)) as DelegateCommandParameter
                : null;
            this.IsReordering = parameter != null && parameter.OriginalSource != null && list.Items.Contains(parameter.OriginalSource);
        }

        /// <summary>
        /// Gets the list the item is dragged over.
        /// </summary>
        public UIElement VisualTarget { get; private set; }

        /// <summary>
        /// Gets the item container under the pointer, or null.
        /// </summary>
        public UIElement VisualTargetItem { get; private set; }

        /// <summary>
        /// Gets the orientation of the list's items panel.
        /// </summary>
        public Orientation VisualTargetOrientation { get; private set; }

        /// <summary>
        /// Gets the index at which the item would be inserted.
        /// </summary>
        public int InsertIndex { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the item is dragged inside its own list.
        /// </summary>
        public bool IsReordering { get; private set; }

        /// <summary>
        /// Gets or sets the type of adorner that marks the insert place.
        /// </summary>
        public Type DropTargetAdorner { get; set; }
    }
}
