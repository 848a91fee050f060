namespace ElleLix.Visualization.Controls
{
    /// <summary>
    /// The texts the controls write to the diagnostics log.
    /// </summary>
    internal static class ControlResources
    {
        /// <summary>
        /// Logged when a drop's data can't be read.
        /// </summary>
        internal const string UnsupportedDragAndDrop = "The data of the drag and drop operation can't be read; the drop is ignored.";
    }
}
