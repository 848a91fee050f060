using System;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Media;

namespace ElleLix.Visualization.Controls
{
    /// <summary>
    /// The ListItemViewModel is used by the list controls in data first UI. 
    /// It is considered an internal data structure and not for general consumption.
    /// </summary>
    [CLSCompliant(true)]
    [Serializable]
    [GeneratedCode("System.Xml", "4.0.30319.18053")]
    public class ListItemViewModel : ViewModelBase
    {
        #region Properties
        /// <summary>
        /// Property: This property defines the relative order of item in the list control.It is typically used while 
        /// inserting a new node in the control.Using it avoids breaking sorted order of item in the list control.
        /// </summary>
        public int CustomOrder { get; set; }

        /// <summary>
        /// [Optional]Gets/Sets last modified time of the associated object.
        /// </summary>
        public DateTime? LastWriteTime
        {
            get
            {
                return this.lastWriteTime;
            }
            set
            {
                this.lastWriteTime = value;                
                this.OnPropertyChanged("LastWriteTime");
            }
        }

        /// <summary> Gets or sets a value indicating whether this instance is selected.</summary>
        public bool IsSelected 
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                this.isSelected = value;                
                this.OnPropertyChanged("IsSelected");
            }
        }

        /// <summary>  Gets or sets a value indicating whether this instance is expanded.</summary>
        public bool IsExpanded 
        {
            get
            {
                return this.isExpanded;
            }
            set
            {
                this.isExpanded = value;                
               this.OnPropertyChanged("IsExpanded");
            }

        }

        /// <summary> Gets or sets the tooltip to use if tooltips are supported.</summary>
        public string ItemTooltip 
        {

           get
           {
                if (string.IsNullOrEmpty(this.itemTooltip))
                {
                    return this.itemName;
                }
               return this.itemTooltip;
           }
           set
           {
               this.itemTooltip = value;
               this.OnPropertyChanged("ItemTooltip");
           }
        }

        /// <summary> Gets or sets the name of the item.</summary>
        public string ItemName
        {
            get
            {
                return this.itemName;
            }
            set
            {
                this.itemName = value;
                this.OnPropertyChanged("ItemName");
                if (string.IsNullOrEmpty(this.itemTitle))
                {
                    // if title is not set, set the same as item name
                    this.OnPropertyChanged("ItemTitle");
                }

                if (string.IsNullOrEmpty(this.itemTooltip))
                {
                    // if tooltip is not set, it shows the item name
                    this.OnPropertyChanged("ItemTooltip");
                }
            }
        }

        /// <summary> Gets or sets the 'SubName' of an item. This is typically used on the second line.</summary>
        public string ItemSubName
        {
            get
            {
                return this.itemSubName;
            }
            set
            {
                this.itemSubName = value;                
                this.OnPropertyChanged("ItemSubName");
            }
        }

        /// <summary> Gets or sets the 'Title' of an item.
        /// This is typically used on pill view,or on second line.</summary>
        public string ItemTitle
        {
            get
            {
                if (string.IsNullOrEmpty(this.itemTitle))
                {
                    return ItemName;
                }
                return this.itemTitle;
            }
            set
            {
                this.itemTitle = value;
                this.OnPropertyChanged("ItemTitle");
            }
        }

        /// <summary> Gets or sets the item category.</summary>
        public string ItemCategory 
        {
            get
            {
                return this.itemCategory;
            }
            set
            {
                this.itemCategory = value;                
                this.OnPropertyChanged("ItemCategory");
            }
        }

        /// <summary> Gets or sets the icon to show with the item.</summary>
        public ImageSource Icon
        {
            get
            {
                return this.icon;
            }
            set
            {
                this.icon = value;                
                this.OnPropertyChanged("Icon");
            }
        }

        /// <summary> Gets or sets the icon as a vector to show with the item.
        /// (Note: usually a 'Visual' object that content renderer can draw)</summary>
        public DependencyObject IconVector
        {
            get
            {
                return this.iconVector;
            }
            set
            {
                this.iconVector = value;                
                this.OnPropertyChanged("IconVector");
            }
        }

        /// <summary>Gets or sets the status icon to show for the item. This is typically shown on the bottom right corner.</summary>
        public ImageSource StatusIcon
        {
            get
            {
                return this.statusIcon;
            }
            set
            {
                this.statusIcon = value;                
                this.OnPropertyChanged("StatusIcon");
            }
        }

        /// <summary>Gets or sets the status icon as a vector to show for the item. 
        /// This is typically shown on the bottom right corner.(Note: usually a Visual object)</summary>
        public DependencyObject StatusIconVector 
        {
            get
            {
                return this.statusVector;
            }
            set
            {
                this.statusVector = value;                
                this.OnPropertyChanged("StatusIconVector");
            }
        }

        /// <summary>Gets or sets a value indicating whether to show status icon.</summary>
        public bool ShowStatusIcon
        {
            get
            {
                return this.showStatusIcon;
            }
            set
            {
                this.showStatusIcon = value;                
                this.OnPropertyChanged("ShowStatusIcon");
            }
        }

        /// <summary>Gets or sets a value indicating whether this instance is checkedout.</summary>
        public bool IsCheckedout
        {
            get
            {
                return this.isCheckedout;
            }
            set
            {
                this.isCheckedout = value;               
                this.OnPropertyChanged("IsCheckedout");
            }
        }

        /// <summary>Gets or sets a value indicating whether this instance is folder.</summary>
        public bool IsFolder
        {
            get
            {
                return this.isFolder;
            }
            set
            {
                this.isFolder = value;                
                this.OnPropertyChanged("IsFolder");
            }
        }

        /// <summary>Gets or sets the user ID to which item is checked out.</summary>
        public string CheckedOutByUser
        {
            get
            {
                return this.checkedOutByUser;
            }
            set
            {
                this.checkedOutByUser = value;                
                this.OnPropertyChanged("CheckedOutByUser");
            }
        }

        /// <summary>Gets or sets the formatted name of the person to whom item is checked out.</summary>
        public string CheckOutbyName
        {
            get
            {
                return this.checkOutbyName;
            }
            set
            {
                this.checkOutbyName = value;                
                this.OnPropertyChanged("CheckOutbyName");
            }
        }

        /// <summary>Gets or sets the icon to be shown to represent current item's hierarchy.</summary>
        public ImageSource HierarchyIcon
        {
            get
            {
                return this.hierarchyIcon;
            }
            set
            {
                this.hierarchyIcon = value;               
                this.OnPropertyChanged("HierarchyIcon");
            }
        }

        /// <summary>Gets or sets the icon as a vector to be shown to represent current item's hierarchy.
        /// (Note: usually a 'Visual' object that content renderer can draw)</summary>
        public DependencyObject HierarchyVector
        {
            get
            {
                return this.hierarchyVector;
            }
            set
            {
                this.hierarchyVector = value;                
                this.OnPropertyChanged("HierarchyVector");
            }
        }

        /// <summary>Gets or sets the type icon to represent current item's type.</summary>
        public ImageSource TypeIcon
        {
            get
            {
                return this.typeIcon;
            }
            set
            {
                this.typeIcon = value;                
                this.OnPropertyChanged("TypeIcon");
            }
        }

        /// <summary>Gets or sets the icon to represent this item is auto refresh.</summary>
        public ImageSource AutoRefreshIcon
        {
            get
            {
                return this.autoRefreshIcon;
            }
            set
            {
                this.autoRefreshIcon = value;                
                this.OnPropertyChanged("AutoRefreshIcon");
            }
        }

        /// <summary>Gets or sets the icon as a vector to represent this item is auto refresh.
        /// (Note: usually a 'Visual' object that content renderer can draw)</summary>
        public DependencyObject AutoRefreshVector
        {
            get
            {
                return this.autoRefreshVector;
            }
            set
            {
                this.autoRefreshVector = value;                
                this.OnPropertyChanged("AutoRefreshVector");
            }
        }

        /// <summary>Gets or sets the count of sub items or children for this item.</summary>
        public string SubitemCount
        {
            get
            {
                return this.subitemCount;
            }
            set
            {
                this.subitemCount = value;                
                this.OnPropertyChanged("SubitemCount");
            }
        }

        /// <summary>Gets or sets a value indicating whether [show type icon].</summary>
        public bool ShowTypeIcon
        {
            get
            {
                return this.showTypeIcon;
            }
            set
            {
                this.showTypeIcon = value;                
                this.OnPropertyChanged("ShowTypeIcon");
            }
        }

        /// <summary>Gets or sets a value indicating whether [show is auto refresh icon].</summary>
        public bool ShowIsAutoRefresh
        {
            get
            {
                return this.showIsAutoRefresh;
            }
            set
            {
                this.showIsAutoRefresh = value;                
                this.OnPropertyChanged("ShowIsAutoRefresh");
            }
        }

        /// <summary>Gets or sets a value indicating whether [show subitem count].</summary>
        public bool ShowSubitemCount
        {
            get
            {
                return this.showSubitemCount;
            }
            set
            {
                this.showSubitemCount = value;                
                this.OnPropertyChanged("ShowSubitemCount");
            }
        }

        /// <summary>Gets or sets a value indicating whether to use the preview image in place of icon.</summary>
        public bool UsePreviewImage
        {
            get
            {
                return this.usePreviewImage;
            }
            set
            {
                this.usePreviewImage = value;                
                this.OnPropertyChanged("UsePreviewImage");
            }
        }

        /// <summary>Gets or sets a value indicating whether to enable/disable settings icon.</summary>
        public bool IsSettingsModeEnabled
        {
            get
            {
                return this.isSettingsModeEnabled;
            }
            set
            {
                this.isSettingsModeEnabled = value;                
                 this.OnPropertyChanged("IsSettingsModeEnabled");
            }
        }

        #endregion

        #region Member Variables
        private bool isSelected;
        private bool isExpanded;
        private ImageSource icon;
        private DependencyObject iconVector = new VisualBrush()
        {
            Visual = null,
            Stretch = Stretch.Uniform
        };
        private string itemName;
        private string itemSubName;
        private ImageSource statusIcon;
        private DependencyObject statusVector = new VisualBrush()
        {
            Visual = null,
            Stretch = Stretch.Uniform
        };
        private bool isCheckedout;
        private bool showStatusIcon;
        private bool isFolder;
        private string checkedOutByUser;
        private string checkOutbyName;
        private ImageSource hierarchyIcon;
        private DependencyObject hierarchyVector = new VisualBrush()
        {
            Visual = null,
            Stretch = Stretch.Uniform
        };

        private ImageSource typeIcon;
        private ImageSource autoRefreshIcon;
        private DependencyObject autoRefreshVector = new VisualBrush()
        {
            Visual = null,
            Stretch = Stretch.Uniform
        };

        private string subitemCount;
        private bool showTypeIcon;
        private bool showIsAutoRefresh;
        private bool showSubitemCount;
        private string itemTooltip;
        private DateTime? lastWriteTime;
        private bool usePreviewImage;
        private bool isSettingsModeEnabled;
        private string itemCategory;
        private string itemTitle;
        #endregion


    }
}
