namespace ElleLix.Visualization.Controls.Example
{
    using System;
    using System.Collections;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.ComponentModel.Composition;
    using System.ComponentModel.Composition.Hosting;
    using System.Windows;
    using System.Windows.Media;

    /// <summary>
    /// The example's one window: does the host's part for each control.
    /// </summary>
    public partial class MainWindow : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// The items the left list selects.
        /// </summary>
        private IList leftSelection = new ObservableCollection<object>();

        /// <summary>
        /// The items the right list selects.
        /// </summary>
        private IList rightSelection = new ObservableCollection<object>();

        /// <summary>
        /// Initializes a new instance of the MainWindow class.
        /// </summary>
        public MainWindow()
        {
            this.InitializeComponent();
            this.DataContext = this;

            // CategorySource is set in the markup, before the source, so the tiles are grouped.
            this.toolbox.ToolboxItemSource = new ObservableCollection<ListItemViewModel>
            {
                Item("Pump A", "Pumps", Brushes.SteelBlue, true),
                Item("Pump B", "Pumps", Brushes.SteelBlue, true),
                Item("Valve A", "Valves", Brushes.OrangeRed, false),
                Item("Motor A", "Motors", Brushes.SeaGreen, false),
            };

            ObservableCollection<HeaderItem> header = new ObservableCollection<HeaderItem>
            {
                new HeaderItem { ColumnType = ColumnType.Image },
                new HeaderItem { ColumnType = ColumnType.Text, HeaderName = "Name", BindingPath = "ItemName" },
                new HeaderItem { ColumnType = ColumnType.Text, HeaderName = "Category", BindingPath = "ItemCategory" },
            };
            this.SetUpList(this.leftList, header, new ObservableCollection<ListItemViewModel>
            {
                Item("Tank 1", "Tanks", Brushes.Goldenrod, false),
                Item("Tank 2", "Tanks", Brushes.Goldenrod, false),
                Item("Mixer 1", "Mixers", Brushes.MediumPurple, false),
            });
            this.SetUpList(this.rightList, header, new ObservableCollection<ListItemViewModel>());

            // The tabs reach the TabControl through its MEF import of "TabItems".
            new CompositionContainer().ComposeParts(this, this.tabs);
        }

        /// <summary>
        /// Raised when a selection list is replaced.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Gets the tabs the window exports to the TabControl.
        /// </summary>
        [Export("TabItems")]
        public ObservableCollection<TabItem> ExampleTabItems
        {
            get
            {
                return new ObservableCollection<TabItem>
                {
                    new TabItem
                    {
                        ItemText = "Show content",
                        ActionType = ActionType.ShowContent,
                        ShowContentAttributes = new ShowContentAttributes { ContentName = "Content shown by the first tab", TargetPaneName = "ContentPane" },
                    },
                    new TabItem
                    {
                        ItemText = "Run action",
                        ActionType = ActionType.Delegate,
                        Action = () => this.status.Text = "The action tab ran at " + DateTime.Now.ToLongTimeString(),
                    },
                    new TabItem { ItemText = "With icon", ImageKeyName = "ExampleIcon" },
                };
            }
        }

        /// <summary>
        /// Gets or sets the items the left list selects.
        /// </summary>
        public IList LeftSelection
        {
            get { return this.leftSelection; }
            set { this.leftSelection = value; this.OnPropertyChanged("LeftSelection"); }
        }

        /// <summary>
        /// Gets or sets the items the right list selects.
        /// </summary>
        public IList RightSelection
        {
            get { return this.rightSelection; }
            set { this.rightSelection = value; this.OnPropertyChanged("RightSelection"); }
        }

        /// <summary>
        /// Makes an item.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="category">The category.</param>
        /// <param name="icon">The icon.</param>
        /// <param name="isSettingsModeEnabled">Whether its toolbox group shows the settings mark.</param>
        /// <returns>The item.</returns>
        private static ListItemViewModel Item(string name, string category, Brush icon, bool isSettingsModeEnabled)
        {
            return new ListItemViewModel { ItemName = name, ItemCategory = category, ItemSubName = category, IconVector = icon, IsSettingsModeEnabled = isSettingsModeEnabled };
        }

        /// <summary>
        /// Gives a list its items, columns and commands.
        /// </summary>
        /// <param name="list">The list.</param>
        /// <param name="header">The columns of the detail view.</param>
        /// <param name="items">The items.</param>
        private void SetUpList(EntityListView list, ObservableCollection<HeaderItem> header, ObservableCollection<ListItemViewModel> items)
        {
            list.ItemsSource = items;
            list.DynamicHeader = header;
            list.DoubleClick = new ExampleCommand(item => this.status.Text = "Double-clicked " + ((ListItemViewModel)item).ItemName);
            list.DragAndDrop = new ExampleCommand(parameter =>
            {
                DelegateCommandParameter drag = (DelegateCommandParameter)parameter;
                IDataObject data = drag.Source as IDataObject;
                ListItemViewModel item = drag.IsDragInitiatedFromEntityListView
                    ? drag.OriginalSource as ListItemViewModel
                    : data == null ? null : data.GetData(typeof(ListItemViewModel)) as ListItemViewModel;
                if (item != null && !items.Contains(item))
                {
                    items.Add(item);
                }
            });
            list.Reorder = new ExampleCommand(parameter =>
            {
                DelegateCommandParameter drag = (DelegateCommandParameter)parameter;
                int to = drag.ReorderInsertIndex > drag.DraggedItemIndex ? drag.ReorderInsertIndex - 1 : drag.ReorderInsertIndex;
                if (drag.DraggedItemIndex >= 0 && to != drag.DraggedItemIndex)
                {
                    items.Move(drag.DraggedItemIndex, to);
                }
            });
        }

        /// <summary>
        /// Raises PropertyChanged.
        /// </summary>
        /// <param name="propertyName">The name of the property that changed.</param>
        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Switches both lists between the tile and the detail view.
        /// </summary>
        /// <param name="sender">The check box.</param>
        /// <param name="e">The event data.</param>
        private void DetailView_Changed(object sender, RoutedEventArgs e)
        {
            ViewMode mode = this.detailView.IsChecked == true ? ViewMode.Detail : ViewMode.Tile;
            this.leftList.ViewMode = mode;
            this.rightList.ViewMode = mode;
        }

        /// <summary>
        /// Shows the name of a tile dropped from the toolbox.
        /// </summary>
        /// <param name="sender">The drop target.</param>
        /// <param name="e">The drag data.</param>
        private void DropTarget_Drop(object sender, DragEventArgs e)
        {
            ListItemViewModel item = e.Data.GetData(typeof(ListItemViewModel)) as ListItemViewModel;
            if (item != null)
            {
                this.dropText.Text = "Dropped " + item.ItemName;
            }
        }
    }
}
