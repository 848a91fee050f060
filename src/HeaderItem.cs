namespace ElleLix.Visualization.Controls
{
    /// <summary>
    /// Describes one column that EntityListView builds from its DynamicHeader in the detail view.
    /// </summary>
    public class HeaderItem
    {
        /// <summary>
        /// Gets or sets the header text of a text column.
        /// </summary>
        public string HeaderName { get; set; }

        /// <summary>
        /// Gets or sets the path, on each row's item, of the value a text column shows.
        /// </summary>
        public string BindingPath { get; set; }

        /// <summary>
        /// Gets or sets the kind of column.
        /// </summary>
        public ColumnType ColumnType { get; set; }
    }
}
