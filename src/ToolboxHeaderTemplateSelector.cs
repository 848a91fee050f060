/*
 * Picks one of two header templates for each group in the toolbox's grouped view. The name of a
 * flag property is read from the Tag of the GroupItem hosting the header, and that property is
 * then read on the group's first item. A true value selects the with-settings template. Every
 * other case returns the without-settings template, including a missing container, Tag, property
 * or item.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Globalization;

namespace ElleLix.Visualization.Controls
{
    /// <summary>
    /// The toolbox header template selector
    /// </summary>
    public class ToolboxHeaderTemplateSelector : DataTemplateSelector
    {
        /// <summary>
        /// Gets or sets the header template with settings.
        /// </summary>
        public DataTemplate HeaderTemplateWithSettingsDataTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the header template without settings.
        /// </summary>
        /// <value>The header template without settings.</value>
        public DataTemplate HeaderTemplateWithoutSettingsDataTemplate
        {
            get;
            set;
        }

        /// <summary>
        /// Select header based on changes
        /// </summary>
        /// <param name="item">Item</param>
        /// <param name="container">Override object</param>
        /// <returns>The header template</returns>
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            string ShowSettingsMode = string.Empty;

            if (container != null && item != null)
            {
                var contentPresenter = container as ContentPresenter;
                // The header's ContentPresenter sits inside a GroupItem's template, so its
                // TemplatedParent is that GroupItem.
                if (contentPresenter != null && contentPresenter.TemplatedParent != null)
                {
                    var groupItem = contentPresenter.TemplatedParent as GroupItem;
                    if (groupItem != null && groupItem.Tag != null)
                    {
                        ShowSettingsMode = groupItem.Tag.ToString();
                    }
                }
                var collectionViewGroup = item as CollectionViewGroup;

                if (collectionViewGroup != null && collectionViewGroup.Items.Count > 0)
                {
                    
                    // Only the first item decides for the whole group. When the Tag is absent the
                    // name stays empty, no property matches, and the default template is used.
                    var pInfo = collectionViewGroup.Items[0].GetType().GetProperty(ShowSettingsMode);
                    if (pInfo != null)
                    {
                        var val = pInfo.GetValue(collectionViewGroup.Items[0]);
                        // Convert.ToBoolean turns null into false and accepts a bool or a string
                        // such as "True". For example, a first item whose flag is true yields the
                        // with-settings template.
                        if (System.Convert.ToBoolean(val, CultureInfo.InvariantCulture))
                        {
                            return HeaderTemplateWithSettingsDataTemplate;
                        }
                    }
                }

            }
            return HeaderTemplateWithoutSettingsDataTemplate;
        }
    }
}
