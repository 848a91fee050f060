// Stand-in for the host application's IShowContent service: the client program that hosts these
// controls is not part of this library.
namespace ElleLix.Visualization.Client.Application.View
{
    /// <summary>
    /// Shows content in one of the host's panes.
    /// </summary>
    public interface IShowContent
    {
        /// <summary>
        /// Shows the given content in the pane the parameters name.
        /// </summary>
        /// <param name="parameters">What to show and where.</param>
        void ShowInPane(ShowInPaneParameters parameters);
    }
}
