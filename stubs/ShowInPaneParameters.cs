// Stand-in for the host application's ShowInPaneParameters: the client program that hosts these
// controls is not part of this library.
namespace ElleLix.Visualization.Client.Application.View
{
    /// <summary>
    /// Says what IShowContent.ShowInPane shows and where.
    /// </summary>
    public class ShowInPaneParameters
    {
        /// <summary>
        /// Gets or sets the content to show.
        /// </summary>
        public object Content { get; set; }

        /// <summary>
        /// Gets or sets the object that asks for the content.
        /// </summary>
        public object Source { get; set; }

        /// <summary>
        /// Gets or sets the name of the pane to show the content in.
        /// </summary>
        public string Pane { get; set; }
    }
}
