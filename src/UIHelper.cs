namespace ElleLix.Visualization.CommonUI.CommonTools
{
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// Finds the item containers of an items control under a point.
    /// </summary>
    /// <typeparam name="TContainer">The type of the items control.</typeparam>
    /// <typeparam name="TItem">The type of its item containers.</typeparam>
    public static class UIHelper<TContainer, TItem>
        where TContainer : Visual
        where TItem : DependencyObject
    {
        /// <summary>
        /// Gets the item container at the given point of the container.
        /// </summary>
        /// <param name="container">The items control.</param>
        /// <param name="point">The point, relative to the container.</param>
        /// <returns>The item container at the point, or null when the point is on no item.</returns>
        public static TItem GetItem(TContainer container, Point point)
        {
            HitTestResult result = VisualTreeHelper.HitTest(container, point);
            DependencyObject element = result == null ? null : result.VisualHit;
            while (element != null && element != container)
            {
                TItem item = element as TItem;
                if (item != null)
                {
                    return item;
                }

                element = VisualTreeHelper.GetParent(element);
            }

            return null;
        }
    }
}
