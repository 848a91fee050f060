namespace ElleLix.Visualization.Controls
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel.Composition;
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using ElleLix.Visualization.Client.Application;
    using ElleLix.Visualization.Client.Application.View;

    /// <summary>
    /// Interaction logic for TabControl.xaml.
    /// </summary>
    public partial class TabControl
    {
        /// <summary>
        /// Holds the tabItems collection
        /// </summary>
        private ObservableCollection<TabItem> tabItems = new ObservableCollection<TabItem>();

        /// <summary>
        /// Initializes a new instance of the TabControl class.
        /// </summary>
        public TabControl()
        {
            this.InitializeComponent();
            this.DataContext = this;
            this.Loaded += new RoutedEventHandler(this.TabControl_Loaded);
        }
        #region Properties

        /// <summary>
        /// Gets or sets list of Tabitems
        /// </summary>
        public ObservableCollection<TabItem> TabItems
        {
            get { return this.tabItems; }
            set { this.tabItems = value; this.listbox.ItemsSource = value; }
        }

        /// <summary>
        /// Gets or sets the TabItems
        /// </summary>
        [Import("TabItems", AllowDefault = true)]
        public ObservableCollection<TabItem> TabItemsMEF
        {
            get { return this.tabItems; }
            set { this.tabItems = value; this.listbox.ItemsSource = value; }
        }
        #endregion Properties

        /// <summary>
        /// Event handler for Tab Control loaded event
        /// </summary>
        /// <param name="sender">Tab Control</param>
        /// <param name="e">Argument that contains the event data</param>
        private void TabControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (this.TabItems != null && this.TabItems.Count > 0 && this.TabItems[0] != null)
            {
                this.listbox.SelectedItem = this.TabItems[0];
            }
        }

        /// <summary>
        /// Event handler for slection changed event for Tab List
        /// </summary>
        /// <param name="sender">Tabcontrol instance</param>
        /// <param name="e">Argument that contains the event data</param>
        private void Listbox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TabItem tabItem = (sender as System.Windows.Controls.ListBox).SelectedItem as TabItem;
            if (tabItem != null)
            {
                switch (tabItem.ActionType)
                {
                    case ActionType.ShowContent:
                        if (tabItem.ShowContentAttributes != null && !String.IsNullOrEmpty(tabItem.ShowContentAttributes.ContentName))
                        {
                            App app = App.GetApp(this);
                            IShowContent showContent = (IShowContent)app.GetService(typeof(IShowContent));
                            ShowInPaneParameters param = new ShowInPaneParameters()
                            {
                                Content = tabItem.ShowContentAttributes.ContentName,
                                Source = this,
                                Pane = tabItem.ShowContentAttributes.TargetPaneName
                            };
                            showContent.ShowInPane(param);
                        }                        

                        break;
                    case ActionType.Delegate:
                        if (tabItem.Action != null)
                        {
                            tabItem.Action();
                        }

                        break;
                    case ActionType.None:
                    default:
                        break;
                }
            }
        }
    }
}
