/*
 * Reads a named property from an item and returns its value as text. The first bound value
 * supplies the property name and the second supplies the item. Reflection finds the public
 * property with that name on the item's runtime type. A missing input, an empty name or an unknown
 * property yields Binding.DoNothing, a null value yields an empty string, and converting back is
 * not supported.
 */
using System;
using System.Windows.Data;
using System.Reflection;

namespace ElleLix.Visualization.Controls
{
    /// <summary>
    /// Toolbox tile name converter.
    /// </summary>
    public class ToolboxTileItemNameConverter : IMultiValueConverter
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
            if (values != null && values.Length == 2 && values[0] != null && values[1] != null)
            {
                string propertyName = values[0].ToString();
                // Unlike the icon converter, this one rejects an empty name before any reflection
                // lookup.
                if (!String.IsNullOrEmpty(propertyName))
                {
                    object classObject = values[1];
                    PropertyInfo pInfo = classObject.GetType().GetProperty(propertyName);
                    if (pInfo != null)
                    {
                        // For example, with values {"Caption", item} and item.Caption equal to 42,
                        // the converter returns the string "42".
                        return System.Convert.ToString(pInfo.GetValue(classObject));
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
