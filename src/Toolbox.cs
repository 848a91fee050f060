/*
 * Shows draggable tiles in a list box that groups and sorts them by a category property. Assigning
 * ToolboxItemSource takes the source's default collection view, adds grouping and a descending
 * sort on the property named by CategorySource, and binds that view to ItemsSource. Setting the
 * attached DragEnabled flag to true hooks a preview mouse handler. That handler selects the tile
 * under the pointer and starts a copy drag carrying the tile's data item. Tile size and the name,
 * icon and settings-mode property names are plain dependency-property settings with defaults.
 */
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Data;
using System.ComponentModel;
using ElleLix.Visualization.CommonUI.CommonTools;
using System.Windows.Controls;

namespace ElleLix.Visualization.Controls
{
    /// <summary>
    /// Toolbox for drag and drop tiles
    /// </summary>
    public class Toolbox : ListBox
    {
        #region Dependency Properties
        /// <summary>
        /// Source property register for explicitly setting toolbox source to control. This extension not required if toolbox support ItemsSource.
        /// </summary>
        private static readonly DependencyProperty ToolboxItemSourceProperty =
            DependencyProperty.Register("ToolboxItemSource", typeof(object), typeof(Toolbox), new
                UIPropertyMetadata(OnSourceChanged));

        /// <summary>
        /// Toolbox item source
        /// </summary>
        public object ToolboxItemSource
        {
            // Each change of this value runs OnSourceChanged, which rebuilds ItemsSource from the
            // new value.
            get { return GetValue(ToolboxItemSourceProperty); }
            set { SetValue(ToolboxItemSourceProperty, value); }
        }

        /// <summary>
        /// Set source explicitly evaluate category sort and bind to toolbox ItemsSource properties. Method can be easily extended to notify "NotifyCollectionChangedEventHandler" to update UI on add/remove item from collection.
        /// </summary>
        /// <param name="control">Override control</param>
        /// <param name="e">DepedencyPropertyChangedEventArgs</param>
        private static void OnSourceChanged(DependencyObject control, DependencyPropertyChangedEventArgs e)
        {
            var obj = control as Toolbox;
            if (obj != null)
            {
                // This is the shared default view of the source, so the grouping and sorting added
                // here also apply to any other control bound to the same collection's default
                // view.
                CollectionView view = (CollectionView)CollectionViewSource.GetDefaultView(obj.ToolboxItemSource);
                if (view != null)
                {
                    // CategorySource is read only at this moment and has no change callback. It
                    // must therefore be set before ToolboxItemSource, because changing it
                    // afterwards does not regroup the items.
                    string groupByProperty = obj.CategorySource;
                    PropertyGroupDescription groupDescription = new PropertyGroupDescription(groupByProperty);

                    if (view.GroupDescriptions != null)
                        view.GroupDescriptions.Add(groupDescription);

                    // Grouping is added even for an empty category name, but sorting is added only
                    // when a name is given. Descending order lists categories in reverse
                    // alphabetical order, for example "Valves", "Pumps", "Motors".
                    if (!String.IsNullOrEmpty(groupByProperty))
                    {
                        SortDescription sort = new SortDescription(groupByProperty, ListSortDirection.Descending);
                        if (view.SortDescriptions != null)
                            view.SortDescriptions.Add(sort);
                    }
                }
                // This assignment also runs when no view was obtained, in which case ItemsSource
                // becomes null and the list is emptied.
                obj.ItemsSource = view;
            }
        }

        /// <summary>
        /// Toolbox tile height
        /// </summary>
        private static readonly DependencyProperty ToolboxTileHeightProperty =
            DependencyProperty.Register("ToolboxTileHeight", typeof(double), typeof(Toolbox), 
            new PropertyMetadata((double)70));
          
        /// <summary>
        /// Toolbox tile height property
        /// </summary>
        public double ToolboxTileHeight
        {
            // The registered default of 70 is typed as a double because WPF requires a property's
            // default value to match its registered type exactly.
            get { return (double)GetValue(ToolboxTileHeightProperty); }
            set { SetValue(ToolboxTileHeightProperty, value); }
        }

        /// <summary>
        /// Toolbox tile width property declaration
        /// </summary>
        private static readonly DependencyProperty ToolboxTileWidthProperty =
            DependencyProperty.Register("ToolboxTileWidth", typeof(double), typeof(Toolbox),
            new PropertyMetadata((double)70));

        /// <summary>
        /// Toolbox tile width property
        /// </summary>
        public double ToolboxTileWidth
        {
            // This also defaults to 70, so tiles start out square unless one of the two sizes is
            // changed.
            get { return (double)GetValue(ToolboxTileWidthProperty); }
            set { SetValue(ToolboxTileWidthProperty, value); }
        }

        /// <summary>
        /// Source property register for grouping. This extension not required if toolbox support group explicitly.
        /// </summary>
        private static readonly DependencyProperty CategorySourceProperty =
            DependencyProperty.Register("CategorySource", typeof(string), typeof(Toolbox),
                                        new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Property value setter and getter property
        /// </summary>
        public string CategorySource
        {
            // Holds the name of a property on the source items, not a category value. That name
            // serves as both the grouping key and the sort key.
            get { return (string)GetValue(CategorySourceProperty); }
            set { SetValue(CategorySourceProperty, value); }
        }

        /// <summary>
        /// DragEnabled register
        /// </summary>
        public static readonly DependencyProperty DragEnabledProperty =
            DependencyProperty.RegisterAttached("DragEnabled", typeof(bool), typeof(Toolbox),
            new FrameworkPropertyMetadata(OnDragEnabledChanged));

        /// <summary>
        /// Set drag enable property
        /// </summary>
        /// <param name="element">Override method</param>
        /// <param name="value">Set drag enable</param>
        public static void SetDragEnabled(DependencyObject element, bool value)
        {
            element.SetValue(DragEnabledProperty, value);
        }

        /// <summary>
        /// Get drag enable state
        /// </summary>
        /// <param name="element">Override method</param>
        /// <returns>Drag state</returns>
        public static bool GetDragEnabled(DependencyObject element)
        {
            // The attached property registers no explicit default, so an element on which it was
            // never set reads false.
            return (bool)element.GetValue(DragEnabledProperty);
        }

        /// <summary>
        /// Drag is changed
        /// </summary>
        /// <param name="control">Override method</param>
        /// <param name="args">args</param>
        public static void OnDragEnabledChanged(DependencyObject control, DependencyPropertyChangedEventArgs args)
        {
            // Any ListBox is accepted, not only a Toolbox.
            var listBox = control as ListBox;

            // A change to true subscribes the handler, and a change to false unsubscribes it.
            if ((bool)args.NewValue)
            {
                listBox.PreviewMouseLeftButtonDown += Listbox_PreviewMouseLeftButtonDown;
            }
            else
            {
                listBox.PreviewMouseLeftButtonDown -= Listbox_PreviewMouseLeftButtonDown;
            }
        }

        /// <summary>
        /// Toolbox item name property
        /// </summary>
        private static readonly DependencyProperty TileItemNamePropertyNameProperty =
         DependencyProperty.Register("TileItemNamePropertyName", typeof(string), typeof(Toolbox),
                                     new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Property name getter setter
        /// </summary>
        public string TileItemNamePropertyName
        {
            get { return (string)GetValue(TileItemNamePropertyNameProperty); }
            set { SetValue(TileItemNamePropertyNameProperty, value); }
        }

        /// <summary>
        /// Toolbox item icon property
        /// </summary>
        private static readonly DependencyProperty TileItemIconPropertyNameProperty =
         DependencyProperty.Register("TileItemIconPropertyName", typeof(string), typeof(Toolbox),
                                     new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Property name getter setter
        /// </summary>
        public string TileItemIconPropertyName
        {
            get { return (string)GetValue(TileItemIconPropertyNameProperty); }
            set { SetValue(TileItemIconPropertyNameProperty, value); }
        }

        /// <summary>
        /// Toolbox general item settings mode property
        /// </summary>
        private static readonly DependencyProperty ToolboxSettingsModePropertyNameProperty =
         DependencyProperty.Register("ToolboxSettingsModePropertyName", typeof(string), typeof(Toolbox),
                                     new UIPropertyMetadata(string.Empty));

        /// <summary>
        /// Property name getter setter
        /// </summary>
        public string ToolboxSettingsModePropertyName
        {
            get { return (string)GetValue(ToolboxSettingsModePropertyNameProperty); }
            set { SetValue(ToolboxSettingsModePropertyNameProperty, value); }
        }

        #endregion

        #region private Methods

        /// <summary>
        /// The left mouse button
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseButtonEventArgs</param>
        private static void Listbox_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // This handles the tunnelling preview event, so the drag starts before the list box's
            // own click handling.
            var listbox = (ListBox)sender;
            if (listbox != null)
            {   // on mouse left down register the drag and drop 
                // Looks for the ListBoxItem at the pointer position, measured relative to the list
                // box. A press that finds no item starts nothing.
                var item = UIHelper<ListBox, ListBoxItem>.GetItem(listbox, Mouse.GetPosition(listbox));
                if (item != null)
                {
                    // Selecting the item's data before the drag makes the pressed tile appear
                    // selected and supplies the object that is dragged.
                    listbox.SelectedItem = item.Content;
                    if (listbox.SelectedItem != null)
                    {
                        // The data item itself is the drag payload and only Copy is offered, so a
                        // drop target receives the item while the toolbox keeps it. The call
                        // returns only after the drag ends.
                        DragDrop.DoDragDrop(listbox, listbox.SelectedItem, DragDropEffects.Copy);
                    }
                }
            }
        }

        #endregion

    }
}
