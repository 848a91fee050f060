/*
 * Lets a GroupStyle be supplied to a Toolbox through an attached property, so the style its
 * grouped view uses can be set from markup, a style or a binding. When the value changes, the
 * callback swaps the old GroupStyle out of the Toolbox's GroupStyle collection and puts the new
 * one in.
 */
using System.Windows;
using System.Windows.Controls;

namespace ElleLix.Visualization.Controls
{
    /// <summary>
    /// Groping behavior for toolbox
    /// </summary>
    public static class ToolboxGroupStyleBehavior
    {
        #region GroupStyle

        /// <summary>
        /// group style property
        /// </summary>
        public static readonly DependencyProperty GroupStyleProperty =
        DependencyProperty.RegisterAttached("GroupStyle", typeof(GroupStyle), typeof(ToolboxGroupStyleBehavior),
            new UIPropertyMetadata(null, GroupStyleChanged));

        /// <summary>
        /// Get group style
        /// </summary>
        /// <param name="obj">object</param>
        /// <returns>GroupStyle</returns>
        public static GroupStyle GetGroupStyle(DependencyObject obj)
        {
            return (GroupStyle)obj.GetValue(GroupStyleProperty);
        }

        /// <summary>
        /// Set group style
        /// </summary>
        /// <param name="obj">object</param>
        /// <param name="value">GroupStyle</param>
        public static void SetGroupStyle(DependencyObject obj, GroupStyle value)
        {
            obj.SetValue(GroupStyleProperty, value);
        }

        /// <summary>
        /// Change state on group
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="args">DependencyPropertyChangedEventArgs</param>
        public static void GroupStyleChanged(object sender, DependencyPropertyChangedEventArgs args)
        {
            // Any target other than a Toolbox is ignored.
            var d = sender as Toolbox;
            if (d == null)
                return;

            // Removing the previous value first means that replacing the attached style leaves one
            // entry rather than adding more. Setting null only removes the old style.
            GroupStyle old = args.OldValue as GroupStyle;
            if (old != null)
                d.GroupStyle.Remove(old);

            GroupStyle newStyle = args.NewValue as GroupStyle;
            if (newStyle != null)
                d.GroupStyle.Add(newStyle);
        }
        #endregion
    }
}
