/*
 * Extends the WPF ListView so it can switch between a tile layout and a column grid, each with its
 * own control template, item container style and view taken from resources. Changes to the
 * dependency properties drive everything. A new ViewMode swaps the template, container style and
 * view and then rebuilds the grid columns from DynamicHeader, while a new DynamicHeader rebuilds
 * the columns directly when the grid is showing. Command properties attach event handlers on their
 * first non-null value and detach them when reset to null, so double-clicks on the selected item,
 * drops and reorder drops go to whichever command is bound when the event happens. Selection
 * changes are published through SelectedItemsReadOnly, and Dispose releases the drag cursor
 * manager.
 */
namespace ElleLix.Visualization.Controls
{
    using System;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Input;
    using ElleLix.Visualization.CommonUI.CommonTools;
    using ElleLix.Visualization.Services.Diagnostics;

    /// <summary>
    ///  A list view that that represents the entity data in 2 modes (detail view or a tile view)
    /// </summary>
    public class EntityListView : ListView, IDisposable
    {
        /// <summary>
        /// Identifies the <see cref="ViewMode"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ViewModeProperty = DependencyProperty.Register(
          "ViewMode",
          typeof(ViewMode),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(ViewMode.Tile, OnViewModeChanged));

        /// <summary>
        /// Identifies the <see cref="SortByProperty"/> dependency property.
        /// </summary>
        public static readonly DependencyProperty SortByProperty = DependencyProperty.Register(
          "SortBy",
          typeof(string),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Identifies the <see cref="SortDirectionProperty"/> dependency property.
        /// </summary>        
        public static readonly DependencyProperty SortDirectionProperty = DependencyProperty.Register(
          "SortDirection",
          typeof(System.ComponentModel.ListSortDirection),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(System.ComponentModel.ListSortDirection.Ascending, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        /// <summary>
        /// Identifies the <see cref="DragAndDropCommandProperty"/> dependency property.
        /// </summary>        
        public static readonly DependencyProperty DragAndDropCommandProperty = DependencyProperty.Register(
          "DragAndDrop",
          typeof(ICommand),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(null, DragAndDropChanged));

        /// <summary>
        /// Identifies the <see cref="ReorderCommandProperty"/> dependency property.
        /// </summary>        
        public static readonly DependencyProperty ReorderCommandProperty = DependencyProperty.Register(
          "Reorder",
          typeof(ICommand),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(null, ReOrderChanged));

        /// <summary>
        /// Identifies the <see cref="DoubleClickCommandProperty"/> dependency property.
        /// </summary>        
        public static readonly DependencyProperty DoubleClickCommandProperty = DependencyProperty.Register(
          "DoubleClick",
          typeof(ICommand),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(null, DoubleClickChanged));

        /// <summary>
        /// Identifies the <see cref="DynamicHeaderProperty"/> dependency property.
        /// </summary>        
        public static readonly DependencyProperty DynamicHeaderProperty = DependencyProperty.Register(
          "DynamicHeader",
          typeof(ObservableCollection<HeaderItem>),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(null, OnHeaderChanged));

        /// <summary>
        /// Identifies the HeaderVisible dependency property.
        /// </summary>
        public static readonly DependencyProperty HeaderVisibleProperty = DependencyProperty.Register(
          "HeaderVisible",
          typeof(bool),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(true));

        /// <summary>
        /// Identifies the <see cref="InternalDragSupportProperty"/> dependency property.
        /// </summary>        
        public static readonly DependencyProperty InternalDragSupportProperty = DependencyProperty.Register(
          "InternalDragSupport",
          typeof(bool),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        /// <summary>
        /// Identifies the <see cref="InternalDropSupportProperty"/> dependency property.
        /// </summary>        
        public static readonly DependencyProperty InternalDropSupportProperty = DependencyProperty.Register(
          "InternalDropSupport",
          typeof(bool),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.None));

        /// <summary>
        /// Identifies the <see cref="SelectedItemsReadOnlyProperty"/> dependency property.
        /// </summary>        
        public static readonly DependencyProperty SelectedItemsReadOnlyProperty = DependencyProperty.Register(
          "SelectedItemsReadOnly",
          typeof(System.Collections.IList),
          typeof(EntityListView),
          new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, SelectedItemsChanged));

        /// <summary>
        /// These are resource keys resolved from this control's resource scope upward. The
        /// FindResource calls throw when a key is missing, whereas the two view names are looked up
        /// with TryFindResource, so a missing view just leaves the current one in place.
        /// </summary>
        private const string GridFileListItemResourceId = "GridViewItemContainerStyle";
        private const string TileViewListItemResourceId = "TileItemContainerStyle";
        private const string GridTemplateResourceId = "NGListView_Template_Grid";
        private const string TileTemplateResourceId = "NGListView_Template";
        private const string GridviewName = "gridView";
        private const string TileviewName = "tileView";
        private const string ImageCellTemplate = "TypeImageCellTemplate";
        private const string InvisibleHeaderStyle = "InvisibleHeaderStyle";
        private const string AscHeaderTemplate = "AscHeaderTemplate";

        /// <summary>
        /// Drag cursor manager tied to this list. It is replaced each time the DragAndDrop property
        /// changes and detached from the list in Dispose.
        /// </summary>
        private EntityListViewDragCursorManager<ListItemViewModel> dragMgr;

        /// <summary>
        /// Gets or sets the view mode.
        /// </summary>
        /// <value>
        /// The view mode.
        /// </value>
        public ViewMode ViewMode
        {
            get
            {
                return (ViewMode)this.GetValue(EntityListView.ViewModeProperty);
            }

            set
            {
                // Assigning a different mode runs OnViewModeChanged, which replaces the template,
                // the item container style and the view, in that order.
                this.SetValue(EntityListView.ViewModeProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the name of the sort property.
        /// </summary>
        /// <value>
        /// The name of the sort property.
        /// </value>
        public string SortBy
        {
            get
            {
                return (string)this.GetValue(EntityListView.SortByProperty);
            }

            set
            {
                // The property is registered to bind two-way by default, so a plain binding also
                // writes changes back to its source.
                this.SetValue(EntityListView.SortByProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the sort direction.
        /// </summary>
        /// <value>
        /// The sort direction.
        /// </value>
        public System.ComponentModel.ListSortDirection SortDirection
        {
            get
            {
                return (System.ComponentModel.ListSortDirection)this.GetValue(EntityListView.SortDirectionProperty);
            }

            set
            {
                // Like SortBy, this binds two-way by default.
                this.SetValue(EntityListView.SortDirectionProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the drag n drop command.
        /// </summary>
        /// <value>
        /// The drag n drop  command.
        /// </value>
        public ICommand DragAndDrop
        {
            get
            {
                return (ICommand)this.GetValue(EntityListView.DragAndDropCommandProperty);
            }

            set
            {
                // Every change, including a change back to null, runs CreateDragAndDropEvent and
                // so builds a new drag cursor manager.
                this.SetValue(EntityListView.DragAndDropCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the reorder items command.
        /// </summary>
        /// <value>
        /// The reorder command.
        /// </value>
        public ICommand Reorder
        {
            get
            {
                return (ICommand)this.GetValue(EntityListView.ReorderCommandProperty);
            }

            set
            {
                // A bound command marks the list as reorder-capable. Drops only reach this command
                // through the Drop handler that DragAndDrop attaches, so that command must be
                // bound too.
                this.SetValue(EntityListView.ReorderCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [internal drop support].
        /// </summary>
        /// <value><c>true</c> if [internal drop support]; otherwise, <c>false</c>.</value>
        public bool InternalDropSupport
        {
            get
            {
                return (bool)this.GetValue(InternalDropSupportProperty);
            }

            set
            {
                // This is read only when DragAndDrop changes, so it must be set before that
                // command is bound to affect the Drop subscription.
                this.SetValue(InternalDropSupportProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [internal drag support].
        /// </summary>
        /// <value><c>true</c> if [internal drag support]; otherwise, <c>false</c>.</value>
        public bool InternalDragSupport
        {
            get
            {
                return (bool)this.GetValue(InternalDragSupportProperty);
            }

            set
            {
                this.SetValue(InternalDragSupportProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the dynamic header.
        /// </summary>
        /// <value>
        /// The dynamic header.
        /// </value>
        public ObservableCollection<HeaderItem> DynamicHeader
        {
            get
            {
                return (ObservableCollection<HeaderItem>)this.GetValue(DynamicHeaderProperty);
            }

            set
            {
                // A new collection rebuilds the grid columns. Adding items to or removing them
                // from the same collection does not, since only the property change is handled.
                this.SetValue(DynamicHeaderProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether header is visible.
        /// </summary>
        /// <value><c>true</c> if header is visible; otherwise, <c>false</c>.</value>
        public bool HeaderVisible
        {
            get
            {
                return (bool)this.GetValue(EntityListView.HeaderVisibleProperty);
            }

            set
            {
                // This is read only while columns are built, so a change shows on the next
                // rebuild.
                this.SetValue(EntityListView.HeaderVisibleProperty, value);
            }
        }

        /// <summary>
        /// Gets or sets the double click command.
        /// </summary>
        /// <value>
        /// The double click command.
        /// </value>
        public ICommand DoubleClick
        {
            get
            {
                return (ICommand)this.GetValue(EntityListView.DoubleClickCommandProperty);
            }

            set
            {
                // Going from null to a command attaches the double-click handler, and going back
                // to null detaches it. Swapping one command for another keeps the handler, which
                // reads the current command at click time.
                this.SetValue(EntityListView.DoubleClickCommandProperty, value);
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is reorder supported.
        /// </summary>
        /// <value><c>true</c> if this instance is reorder supported; otherwise, <c>false</c>.</value>
        public bool IsReorderSupported { get; private set; }

        /// <summary>
        /// Defines the read only version of the selected items.
        /// </summary>        
        public System.Collections.IList SelectedItemsReadOnly
        {
            get
            {
                return (System.Collections.IList)this.GetValue(SelectedItemsReadOnlyProperty);
            }

            set
            {
                // The first non-null value hooks Element_SelectionChanged. From then on, that
                // handler assigns the control's own SelectedItems list here after each selection
                // change.
                this.SetValue(SelectedItemsReadOnlyProperty, value);
            }
        }

        /// <summary>
        /// Requests input focus for this instance.
        /// </summary>
        public override void OnApplyTemplate()
        {
            // WPF calls this whenever a template is applied, and that includes each template swap
            // done by SetItemContainerStyle, so switching view mode also requests keyboard focus.
            this.Focus();
        }

        /// <summary>
        /// Called when [view mode changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        internal static void OnViewModeChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            EntityListView senderEntityListView = sender as EntityListView;
            // The work runs when the mode has really changed, or when no view is set yet.
            if (!args.NewValue.Equals(args.OldValue) || (senderEntityListView.View == null))
            {
                ViewMode viewMode = (ViewMode)args.NewValue;
                // Tile is the resource name used for any mode other than Detail.
                string viewResourceId = TileviewName;
                switch (viewMode)
                {
                    case ViewMode.Detail:
                        viewResourceId = GridviewName;
                        break;
                    case ViewMode.Tile:
                        viewResourceId = TileviewName;
                        break;
                }

                // TryFindResource returns null for a missing key, in which case nothing is changed
                // and the previous view stays.
                ViewBase view = (ViewBase)senderEntityListView.TryFindResource(viewResourceId);
                if (view != null)
                {
                    // The template and container style are set before the view so items are
                    // restyled for the new mode. SetItemContainerStyle reads ViewMode, which
                    // already holds the new value inside this callback.
                    senderEntityListView.SetItemContainerStyle();
                    senderEntityListView.View = view;
                    if (viewMode == ViewMode.Detail)
                    {
                        // Columns are rebuilt only after View is set, because UpdateColumns works
                        // on View as a GridView and does nothing for the tile view.
                        senderEntityListView.UpdateColumns(senderEntityListView, senderEntityListView.DynamicHeader);
                    }
                }
            }
        }

        /// <summary>
        /// Called when [header changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="System.Windows.DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        internal static void OnHeaderChanged(DependencyObject sender, DependencyPropertyChangedEventArgs args)
        {
            EntityListView senderEntityListView = sender as EntityListView;
            // object.Equals handles a null old or new collection, and an unchanged collection
            // still rebuilds while no view is set.
            if (!object.Equals(args.NewValue, args.OldValue) || (senderEntityListView.View == null))
            {
                ObservableCollection<HeaderItem> headerCollection;
                headerCollection = (ObservableCollection<HeaderItem>)args.NewValue;
                // In tile mode this returns at once, since View is not a GridView. The columns are
                // then built when Detail is chosen, from the same DynamicHeader.
                senderEntityListView.UpdateColumns(senderEntityListView, headerCollection);
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the items sources.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        internal static void DoubleClickChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            EntityListView entityListView = target as EntityListView;
            if (entityListView != null)
            {
                if ((e.NewValue != null) && (e.OldValue == null))
                {
                    // The handler sits on the whole list, so it also fires for double-clicks on
                    // empty space or scroll bars. IsMouseOverSelectedItem filters those out.
                    entityListView.MouseDoubleClick += entityListView.ListViewItem_MouseDoubleClick;
                }
                else if ((e.NewValue == null) && (e.OldValue != null))
                {
                    entityListView.MouseDoubleClick -= entityListView.ListViewItem_MouseDoubleClick;
                }
            }
        }

        /// <summary>
        /// Converts MultiSelector.SelectedCollection to a DepedancyProperty while data binding it to the Viewmodel
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void SelectedItemsChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            EntityListView entityListView = target as EntityListView;
            if (entityListView != null)
            {
                // Only the null and non-null transitions are acted on, so the handler is never
                // attached twice.
                if ((e.NewValue != null) && (e.OldValue == null))
                {
                    entityListView.SelectionChanged += entityListView.Element_SelectionChanged;
                }
                else if ((e.NewValue == null) && (e.OldValue != null))
                {
                    entityListView.SelectionChanged -= entityListView.Element_SelectionChanged;
                }
            }
        }

        /// <summary>
        /// Handles the SelectionChanged event of the element.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs" /> instance containing the event data.</param>
        private void Element_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Manually remove the items from SelectedItems since it is readonly.
            if (e.RemovedItems.Count > 0)
            {
                // The count is taken once, and the loop removes each item reported as deselected
                // from the control's SelectedItems by index into RemovedItems.
                int removedItemCount = e.RemovedItems.Count;
                for (int i = 0; i < removedItemCount; i++)
                {
                    this.SelectedItems.Remove(e.RemovedItems[i]);
                }
            }

            // Sets the DependencyProperty for the ViewModel to contain the SelectedItems.
            this.SelectedItemsReadOnly = this.SelectedItems;
        }

        /// <summary>
        /// Sets the style of the Item Container and the Grid Template
        /// </summary>
        private void SetItemContainerStyle()
        {
            Style style = null;
            ControlTemplate template = null;
            // Detail picks the grid style and template, and every other mode uses the tile pair.
            // Both lookups throw if a key is not found.
            if (this.ViewMode == ViewMode.Detail)
            {
                style = (Style)this.FindResource(GridFileListItemResourceId);
                template = (ControlTemplate)this.FindResource(GridTemplateResourceId);
            }
            else
            {
                style = (Style)this.FindResource(TileViewListItemResourceId);
                template = (ControlTemplate)this.FindResource(TileTemplateResourceId);
            }

            // Replacing Template makes WPF apply the new template, which calls OnApplyTemplate
            // again.
            this.Template = template;
            this.ItemContainerStyle = style;
        }

        /// <summary>
        /// Creates the headers.
        /// </summary>
        /// <param name="fileList">The file list.</param>
        /// <param name="headerDataItems">The header data items.</param>
        /// <remarks>
        /// Image Column width set to 50
        /// Calculation steps:
        /// Get Actual width of list and subtract by 15
        /// 15 is allotted which adjusts the scroll bar width(10) + extra padding
        /// Multiple Image column width (in this case 50) with number of Image column.
        /// Subtract Image column width from the rest i.e list width - 15 - (50 * 2) = list width - 115
        /// Get count of total column
        /// Divide it by count of normal text columns
        /// Normal Column Width calculated will be (list width - 115)/(totalcount - 2)
        /// </remarks>
        private void UpdateColumns(EntityListView fileList, ObservableCollection<HeaderItem> headerDataItems)
        {
            // The tile view is not a GridView, so nothing is cleared or built for it.
            GridView gridView = (this.View as GridView);
            if (gridView != null)
            {
                // Clear the current columns
                gridView.Columns.Clear();
                const int ImageColumnWidth = 50;
                double normalColumnWidth = 0;
                // A null or empty header collection leaves the grid with no columns, since Clear
                // has already run.
                if (headerDataItems == null)
                {
                    return;
                }

                var listLen = headerDataItems.Count;
                if (listLen < 1)
                {
                    return;
                }

                // ActualWidth is 0 before the first layout pass. In that case text columns keep
                // the default automatic width and size to their content.
                double actualWidth = fileList.ActualWidth;

                // 15 is required for scroll bar of width 10 + padding
                int required_width = 15;
                var countImageColumn = headerDataItems.Where(x => x.ColumnType == ColumnType.Image).Count<HeaderItem>();
                if (actualWidth != 0)
                {
                    // Worked example: ActualWidth 715 with five headers, two of them image
                    // columns, gives (715 - 15 - 2 * 50) / (5 - 2) = 600 / 3 = 200 per text
                    // column. Headers of any other column type still count in listLen and so make
                    // the text columns narrower.
                    normalColumnWidth = (actualWidth - required_width - (countImageColumn * ImageColumnWidth)) / (listLen - countImageColumn);
                }

                // Create dynamic columns.
                foreach (var item in headerDataItems)
                {
                    // Image columns get the shared cell template, a fixed width of 50 and no
                    // header text. Their cells are rendered through that template, not through a
                    // member binding.
                    if (item.ColumnType == ColumnType.Image)
                    {
                        GridViewColumn gridViewColumn = new GridViewColumn();
                        gridViewColumn.CellTemplate = (DataTemplate)this.FindResource(ImageCellTemplate);
                        gridViewColumn.Width = ImageColumnWidth;
                        gridView.Columns.Add(gridViewColumn);
                    }
                    else if (item.ColumnType == ColumnType.Text)
                    {
                        GridViewColumn gridViewColumn = new GridViewColumn();
                        if (!String.IsNullOrEmpty(item.HeaderName))
                        {
                            gridViewColumn.Header = item.HeaderName;
                        }

                        // BindingPath is resolved against each row's item, because the row's
                        // DataContext is that item.
                        Binding binding = new Binding(item.BindingPath);
                        gridViewColumn.DisplayMemberBinding = binding;

                        if (actualWidth != 0)
                        {
                            gridViewColumn.Width = normalColumnWidth;
                        }

                        // Every text column shares the same header template.
                        gridViewColumn.HeaderTemplate = (DataTemplate)this.FindResource(AscHeaderTemplate);
                        gridView.Columns.Add(gridViewColumn);
                    }
                }

                // Only the hidden case is applied; when HeaderVisible is true the grid keeps
                // whatever header container style it already has.
                if (!this.HeaderVisible)
                {
                    gridView.ColumnHeaderContainerStyle = (Style)this.FindResource(InvisibleHeaderStyle);
                }
            }
        }

        /// <summary>
        /// Handles the MouseDoubleClick event of the ListViewItem control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Input.MouseButtonEventArgs"/> instance containing the event data.</param>
        private void ListViewItem_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            if (sender == null)
            {
                throw new ArgumentNullException("sender");
            }

            EntityListView eventSender = sender as EntityListView;
            if (eventSender != null)
            {
                // The command runs only for a double-click on the row that holds the selected
                // item, and it receives that item as its parameter.
                if (IsMouseOverSelectedItem(eventSender))
                {
                    // The command is read at click time, so replacing the bound command needs no
                    // resubscription.
                    ICommand doubleclickCommand = (ICommand)eventSender.GetValue(EntityListView.DoubleClickCommandProperty);
                    if (doubleclickCommand != null)
                    {
                        doubleclickCommand.Execute(eventSender.SelectedItem);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the drag n drop event.
        /// </summary>
        /// <param name="e">The <see cref="DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private void CreateDragAndDropEvent(DependencyPropertyChangedEventArgs e)
        {
            // A new manager is created on every change of the command and given this list as its
            // target.
            this.dragMgr = new EntityListViewDragCursorManager<ListItemViewModel>();
            this.dragMgr.ListView = this;
            // AllowDrop is set on every change, so the list accepts drops once DragAndDrop has
            // been assigned at all.
            this.AllowDrop = true;
            if (this.InternalDropSupport)
            {
                // Drop is attached only on a null-to-command change and detached only on a
                // command-to-null change, so it is never added twice. With InternalDropSupport
                // false, neither happens.
                if ((e.NewValue != null) && (e.OldValue == null))
                {
                    this.Drop += EntityListView_Drop;
                }
                else if ((e.NewValue == null) && (e.OldValue != null))
                {
                    this.Drop -= EntityListView_Drop;
                }
            }
        }

        /// <summary>
        /// Occurs when [drag and drop changed].
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs" /> instance containing the event data.</param>
        private static void DragAndDropChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            EntityListView source = target as EntityListView;
            if (source != null)
            {
                source.CreateDragAndDropEvent(e);
            }           
        }

        /// <summary>
        /// Reorder the items in list.
        /// </summary>
        /// <param name="target">The target.</param>
        /// <param name="e">The <see cref="System.Windows.DependencyPropertyChangedEventArgs"/> instance containing the event data.</param>
        private static void ReOrderChanged(DependencyObject target, DependencyPropertyChangedEventArgs e)
        {
            EntityListView source = target as EntityListView;
            if (source != null)
            {
                // Reorder is supported while a Reorder command is bound.
                source.IsReorderSupported = e.NewValue != null;
            }
        }

        /// <summary>
        /// Handles the Drop event of the entityListView control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.EventArgs"/> instance containing the event data.</param>
        private void EntityListView_Drop(object sender, DragEventArgs e)
        {
            // A drop without a data object does nothing.
            if (e == null || e.Data == null)
            {
                return;
            }

            DelegateCommandParameter dragData = null;
            try
            {
                // GetData can throw COMException for an OLE data object that cannot supply this
                // format. The failure is logged, and the drop is then ignored because dragData
                // stays null.
                dragData = e.Data.GetData(typeof(DelegateCommandParameter)) as DelegateCommandParameter;
            }
            catch (COMException)
            {
                ViewApplicationDiagnostics.LogInfo(ControlResources.UnsupportedDragAndDrop);
            }

            if (dragData == null)
            {
                return;
            }

            // A reorder drop needs reorder support, drop info and its reordering flag; any other
            // drop goes to DragAndDrop. Example: with Reorder bound, a drop whose DropInfo has
            // IsReordering true and InsertIndex 3 executes Reorder with ReorderInsertIndex 3 and
            // never reaches DragAndDrop.
            if (this.IsReorderSupported && dragData.DropInfo != null && dragData.DropInfo.IsReordering)
            {
                // The insert index is copied onto the parameter so that the command can read it
                // there.
                dragData.ReorderInsertIndex = dragData.DropInfo.InsertIndex;
                var orderCommand = (ICommand)this.GetValue(EntityListView.ReorderCommandProperty);
                if (orderCommand != null)
                {
                    orderCommand.Execute(dragData);
                }
            }
            else
            {
                // The drag command gets the same parameter object taken from the drop data, with
                // no reorder index set by this path.
                var dragCommand = (ICommand)this.GetValue(EntityListView.DragAndDropCommandProperty);
                if (dragCommand != null)
                {
                    dragCommand.Execute(dragData);
                }
            }
        }

        /// <summary>
        /// Determines whether [is mouse over selected item] for the specified sender.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <returns>
        ///   <c>true</c> if [is mouse over selected item] for the specified sender; otherwise, <c>false</c>.
        /// </returns>       
        private static bool IsMouseOverSelectedItem(EntityListView sender)
        {
            // A null list counts as not being over any item.
            if (sender == null)
            {
                return false;
            }

            // The item found at the cursor position, measured relative to this list, must hold the
            // selected item. The comparison is by reference against the container's Content.
            ListViewItem item = UIHelper<EntityListView, ListViewItem>.GetItem(sender, Mouse.GetPosition(sender));
            return (item != null) && (sender.SelectedItem != null) && (sender.SelectedItem == item.Content);
        }

        /// <summary>
        /// Disposes this object
        /// </summary>
        public void Dispose()
        {
            // The standard dispose pattern; Dispose(bool) is only called from here, and always
            // with true.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes this object
        /// </summary>
        /// <param name="disposing">true if disposing.</param>
        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.dragMgr != null)
                {
                    // Clearing ListView first removes the manager's link back to this list before
                    // the field itself is cleared.
                    this.dragMgr.ListView = null;
                }

                this.dragMgr = null;
            }
        }
    }
}
