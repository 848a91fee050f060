namespace ElleLix.Visualization.Controls
{
    using System;

    /// <summary>
    /// The drag data that the EntityListView drag manager carries and that the DragAndDrop and
    /// Reorder commands receive.
    /// </summary>
    public class DelegateCommandParameter
    {
        /// <summary>
        /// Gets or sets the source of the drag: the selected items, or the data of a drag from
        /// elsewhere.
        /// </summary>
        public object Source { get; set; }

        /// <summary>
        /// Gets or sets the dragged item, or the element a drag from elsewhere started on.
        /// </summary>
        public object OriginalSource { get; set; }

        /// <summary>
        /// Gets or sets the item the drop landed on.
        /// </summary>
        public object Target { get; set; }

        /// <summary>
        /// Gets or sets the drop information of the list the item was dragged over.
        /// </summary>
        public EntityDropInfo DropInfo { get; set; }

        /// <summary>
        /// Gets or sets the index of the dragged item in its list.
        /// </summary>
        public int DraggedItemIndex { get; set; }

        /// <summary>
        /// Gets or sets the index at which a reordered item is inserted.
        /// </summary>
        public int ReorderInsertIndex { get; set; }

        /// <summary>
        /// Gets or sets the type of the control the item was dropped on.
        /// </summary>
        public Type DragSourceControlType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the drag started in an EntityListView.
        /// </summary>
        public bool IsDragInitiatedFromEntityListView { get; set; }
    }
}
