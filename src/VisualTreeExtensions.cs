namespace ElleLix.Visualization.Controls
{
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// Searches the visual tree.
    /// </summary>
    public static class VisualTreeExtensions
    {
        /// <summary>
        /// Gets the first visual descendant of the given type, depth first.
        /// </summary>
        /// <typeparam name="T">The type looked for.</typeparam>
        /// <param name="element">The element whose descendants are searched.</param>
        /// <returns>The first descendant of type T, or null when there is none.</returns>
        public static T GetVisualDescendent<T>(this DependencyObject element) where T : DependencyObject
        {
            int count = element is Visual ? VisualTreeHelper.GetChildrenCount(element) : 0;
            for (int i = 0; i < count; i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(element, i);
                T found = child as T ?? child.GetVisualDescendent<T>();
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }
    }
}
