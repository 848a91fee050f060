namespace ElleLix.Visualization.Controls.Example
{
    using System;
    using System.Windows;
    using ElleLix.Visualization.Client.Application;

    /// <summary>
    /// Starts the example host.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Starts the App with the controls' styles and runs the main window.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            App app = new App();
            app.Resources.MergedDictionaries.Add(new ResourceDictionary
            {
                Source = new Uri("pack://application:,,,/ElleLix.Visualization.Controls;component/ControlStyles.xaml")
            });
            app.Run(new MainWindow());
        }
    }
}
