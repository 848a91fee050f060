// Stand-in for the host application's App: the client program that hosts these controls is not part
// of this library. It serves IShowContent itself and nothing else.
namespace ElleLix.Visualization.Client.Application
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using ElleLix.Visualization.Client.Application.View;

    /// <summary>
    /// The host application, reduced to the services the controls ask it for.
    /// </summary>
    public class App : System.Windows.Application, IShowContent
    {
        /// <summary>
        /// Gets the running application that hosts the given element.
        /// </summary>
        /// <param name="element">An element of the host's windows.</param>
        /// <returns>The running App, or null when none runs.</returns>
        public static App GetApp(DependencyObject element)
        {
            return System.Windows.Application.Current as App;
        }

        /// <summary>
        /// Gets the application's service of the given type.
        /// </summary>
        /// <param name="serviceType">The type of the service.</param>
        /// <returns>The service, or null when the application has none of that type.</returns>
        public object GetService(Type serviceType)
        {
            return serviceType == typeof(IShowContent) ? this : null;
        }

        /// <summary>
        /// Shows the content in the main window's ContentControl named by the parameters' pane.
        /// </summary>
        /// <param name="parameters">What to show and where.</param>
        public void ShowInPane(ShowInPaneParameters parameters)
        {
            ContentControl pane = this.MainWindow == null || string.IsNullOrEmpty(parameters.Pane)
                ? null
                : LogicalTreeHelper.FindLogicalNode(this.MainWindow, parameters.Pane) as ContentControl;
            if (pane != null)
            {
                pane.Content = parameters.Content;
            }
        }
    }
}
