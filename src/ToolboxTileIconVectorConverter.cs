/*
 * Resolves an item's icon for a binding by using reflection to look up a property on the second
 * bound value, whose name is given by the first bound value. Only a value that is a
 * DependencyObject is passed on. Every other outcome returns Binding.DoNothing, which leaves the
 * bound target at its current value. Converting back is not supported, so the binding can only
 * flow one way.
 */
using System;
using System.Windows.Data;
using System.Reflection;
using System.Windows;

namespace ElleLix.Visualization.Controls
{
    /// <summary>
    /// Toolbox tile icon converter.
    /// </summary>
    public class ToolboxTileIconVectorConverter : IMultiValueConverter
    {
        #region IMultiValueConverter Members
        /// <summary>
        /// conversion of multivalue
        /// </summary>
        /// <param name="values">values</param>
        /// <param name="targetType">target</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns></returns>
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Exactly two non-null values are required: the property name first and the item
            // second. A missing or extra value goes straight to Binding.DoNothing.
            if (values != null && values.Length == 2 && values[0] != null && values[1] != null)
            {
                string propertyName = values[0].ToString();
                object classObject = values[1];
                PropertyInfo pInfo = classObject.GetType().GetProperty(propertyName);
                if (pInfo != null)
                {
                    DependencyObject d = pInfo.GetValue(classObject) as DependencyObject;
                    if (d != null)
                    {
                        return d;
                    }
                }
            }
            return Binding.DoNothing;
        }

        /// <summary>
        /// Conversion of multivalue back
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="targetTypes">target types</param>
        /// <param name="parameter">parameter</param>
        /// <param name="culture">culture</param>
        /// <returns></returns>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
