namespace ElleLix.Visualization.Controls
{
    /// <summary>
    /// Represents the class that stores the attributes required to show Content in a pane.
    /// </summary>
    public class ShowContentAttributes
    {
        /// <summary>
        /// Gets or sets the name of the content to be shown.
        /// </summary>
        public string ContentName { get; set; }

        /// <summary>
        /// Gets or sets the name of the target pane in which the content should be displayed.
        /// </summary>
        public string TargetPaneName { get; set; }
    }
}
