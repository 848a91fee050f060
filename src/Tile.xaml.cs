using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Diagnostics.CodeAnalysis;

namespace ElleLix.Visualization.Controls
{   /// <summary>
    /// Interaction logic for Tile.xaml
    /// </summary>
    public class Tile : UserControl, System.Windows.Markup.IComponentConnector
    {
        #region Private members

        /// <summary>
        /// Current Tile instance.
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal Tile parent;

        #endregion

        #region Public Dependency Properties

        /// <summary>
        /// Register the custom dependency property for the ParentTileFillColor.
        /// </summary>
        public static readonly DependencyProperty ParentTileFillColorProperty =
           DependencyProperty.Register("ParentTileFillColor", typeof(SolidColorBrush), typeof(Tile), new PropertyMetadata(Brushes.Teal));

        /// <summary>
        /// Gets/sets the value of the ParentTileFillColor.
        /// </summary>
        public SolidColorBrush ParentTileFillColor
        {
            get { return (SolidColorBrush)GetValue(ParentTileFillColorProperty); }
            set { SetValue(ParentTileFillColorProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the Title.
        /// </summary>
        public static readonly DependencyProperty TitleProperty =
           DependencyProperty.Register("Title", typeof(string), typeof(Tile), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Gets/sets the value of the Title.
        /// </summary>
        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the TileTextForegroundColor.
        /// </summary>
        public static readonly DependencyProperty TileTextForegroundColorProperty =
           DependencyProperty.Register("TileTextForegroundColor", typeof(SolidColorBrush), typeof(Tile), new PropertyMetadata(Brushes.Black));

        /// <summary>
        /// Gets/sets the value of the TileTextForegroundColor.
        /// </summary>
        public SolidColorBrush TileTextForegroundColor
        {
            get { return (SolidColorBrush)GetValue(TileTextForegroundColorProperty); }
            set { SetValue(TileTextForegroundColorProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the TileFillColor.
        /// </summary>
        public static readonly DependencyProperty TileFillColorProperty =
           DependencyProperty.Register("TileFillColor", typeof(SolidColorBrush), typeof(Tile), new PropertyMetadata(Brushes.White));

        /// <summary>
        /// Gets/sets the value of the TileFillColor.
        /// </summary>
        public SolidColorBrush TileFillColor
        {
            get { return (SolidColorBrush)GetValue(TileFillColorProperty); }
            set { SetValue(TileFillColorProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the IsSelected.
        /// </summary>
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register("IsSelected", typeof(bool), typeof(Tile), new PropertyMetadata(false));

        /// <summary>
        /// Gets/sets the value of the IsSelected.
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the SelectedCheckBackground.
        /// </summary>
        public static readonly DependencyProperty SelectedCheckBackgroundProperty =
           DependencyProperty.Register("SelectedCheckBackground", typeof(SolidColorBrush), typeof(Tile), new PropertyMetadata(Brushes.Teal));

        /// <summary>
        /// Gets/sets the value of the SelectedCheckBackground.
        /// </summary>
        public SolidColorBrush SelectedCheckBackground
        {
            get { return (SolidColorBrush)GetValue(SelectedCheckBackgroundProperty); }
            set { SetValue(SelectedCheckBackgroundProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the Subtitle.
        /// </summary>
        public static readonly DependencyProperty SubtitleProperty =
           DependencyProperty.Register("Subtitle", typeof(string), typeof(Tile), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Gets/sets the value of the Subtitle.
        /// </summary>
        public string Subtitle
        {
            get { return (string)GetValue(SubtitleProperty); }
            set { SetValue(SubtitleProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the SubTileTextForegroundColor.
        /// </summary>
        public static readonly DependencyProperty SubTileTextForegroundColorProperty =
          DependencyProperty.Register("SubTileTextForegroundColor", typeof(SolidColorBrush), typeof(Tile), new PropertyMetadata(Brushes.White));

        /// <summary>
        /// Gets/sets the value of the SubTileTextForegroundColor.
        /// </summary>
        public SolidColorBrush SubTileTextForegroundColor
        {
            get { return (SolidColorBrush)GetValue(SubTileTextForegroundColorProperty); }
            set { SetValue(SubTileTextForegroundColorProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the ImageSource property.
        /// </summary>
        public static readonly DependencyProperty ImageSourceProperty =
            DependencyProperty.Register("ImageSource", typeof(object), typeof(Tile));

        /// <summary>
        /// Gets/sets the value of the ImageSource.
        /// </summary>
        public object ImageSource
        {
            get { return GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the vector image source.
        /// </summary>
        public static readonly DependencyProperty VectorSourceProperty =
            DependencyProperty.Register("VectorSource", typeof(DependencyObject), typeof(Tile));

        /// <summary>
        /// Gets/sets the value of the VectorSource.
        /// </summary>
        public DependencyObject VectorSource
        {
            get { return (DependencyObject)GetValue(VectorSourceProperty); }
            set { SetValue(VectorSourceProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the FallbackToImageData.
        /// </summary>
        public static readonly DependencyProperty FallbackToImageDataProperty =
            DependencyProperty.Register("FallbackToImageData", typeof(bool), typeof(Tile));

        /// <summary>
        /// Gets/sets the value of the FallbackToImageData.
        /// </summary>
        public bool FallbackToImageData
        {
            get
            {
                if (VectorSource == null)
                {
                    SetValue(FallbackToImageDataProperty, true);
                    return true;
                }
                SetValue(FallbackToImageDataProperty, false);
                return false;
            }
            set { SetValue(FallbackToImageDataProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the StatusImageSource.
        /// </summary>
        public static readonly DependencyProperty StatusImageSourceProperty =
            DependencyProperty.Register("StatusImage", typeof(object), typeof(Tile));

        /// <summary>
        /// Gets/sets the value of the StatusImageSource.
        /// </summary>
        public object StatusImage
        {
            get { return GetValue(StatusImageSourceProperty); }
            set { SetValue(StatusImageSourceProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the StatusVectorSource.
        /// </summary>
        public static readonly DependencyProperty StatusVectorProperty =
            DependencyProperty.Register("StatusVector", typeof(DependencyObject), typeof(Tile));

        /// <summary>
        /// Gets/sets the value of the StatusVector.
        /// </summary>
        public DependencyObject StatusVector
        {
            get { return (DependencyObject)GetValue(StatusVectorProperty); }
            set { SetValue(StatusVectorProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the ShowStatusIcon.
        /// </summary>
        public static readonly DependencyProperty ShowStatusIconProperty =
            DependencyProperty.Register("ShowStatusIcon", typeof(bool), typeof(Tile), new PropertyMetadata(false));

        /// <summary>
        /// Gets/sets the value of the ShowStatusIcon.
        /// </summary>
        public bool ShowStatusIcon
        {
            get { return (bool)GetValue(ShowStatusIconProperty); }
            set { SetValue(ShowStatusIconProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the image source for the Type icon on the Tile.
        /// </summary>
        public static readonly DependencyProperty TypeIconProperty =
            DependencyProperty.Register("TypeIcon", typeof(object), typeof(Tile), new PropertyMetadata(null));

        /// <summary>
        /// Gets/sets the value of the TypeIcon.
        /// </summary>
        public object TypeIcon
        {
            get { return GetValue(TypeIconProperty); }
            set { SetValue(TypeIconProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the image source for the Hierarchy icon on the Tile.
        /// </summary>
        public static readonly DependencyProperty HierarchyIconProperty =
            DependencyProperty.Register("HierarchyIcon", typeof(object), typeof(Tile), new PropertyMetadata(null));

        /// <summary>
        /// Gets/sets the value of the HierarchyIcon.
        /// </summary>
        public object HierarchyIcon
        {
            get { return GetValue(HierarchyIconProperty); }
            set { SetValue(HierarchyIconProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the vector image source for the Hierarchy icon on the Tile.
        /// </summary>
        public static readonly DependencyProperty HierarchyVectorProperty =
            DependencyProperty.Register("HierarchyVector", typeof(DependencyObject), typeof(Tile), new PropertyMetadata(null));

        /// <summary>
        /// Gets/sets the value of the vector image source for the HierarchyIcon.
        /// </summary>
        public DependencyObject HierarchyVector
        {
            get { return (DependencyObject)GetValue(HierarchyVectorProperty); }
            set { SetValue(HierarchyVectorProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the image source for the AutoRefresh icon on the Tile.
        /// </summary>
        public static readonly DependencyProperty AutoRefreshIconProperty =
            DependencyProperty.Register("AutoRefreshIcon", typeof(object), typeof(Tile), new PropertyMetadata(null));

        /// <summary>
        /// Gets/sets the value of the AutoRefreshIcon.
        /// </summary>
        public object AutoRefreshIcon
        {
            get { return GetValue(AutoRefreshIconProperty); }
            set { SetValue(AutoRefreshIconProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the vector image source for the AutoRefresh icon on the Tile.
        /// </summary>
        public static readonly DependencyProperty AutoRefreshVectorProperty =
            DependencyProperty.Register("AutoRefreshVector", typeof(DependencyObject), typeof(Tile), new PropertyMetadata(null));

        /// <summary>
        /// Gets/sets the value of the vector image source for the AutoRefreshIcon.
        /// </summary>
        public DependencyObject AutoRefreshVector
        {
            get { return (DependencyObject)GetValue(AutoRefreshVectorProperty); }
            set { SetValue(AutoRefreshVectorProperty, value); }
        }

        /// <summary>
        /// Register the custom dependency property for the SubitemCount.
        /// </summary>
        public static readonly DependencyProperty SubitemCountProperty =
           DependencyProperty.Register("SubitemCount", typeof(string), typeof(Tile), new PropertyMetadata(string.Empty));

        /// <summary>
        /// Gets/sets the value of the SubitemCount.
        /// </summary>
        public string SubitemCount
        {
            get { return (string)GetValue(SubitemCountProperty); }
            set { SetValue(SubitemCountProperty, value); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the Tile class.
        /// </summary>
        public Tile()
        {
            InitializeComponent();
        }

        #endregion

        #region Component initialization

        /// <summary>
        /// InitializeComponent
        /// </summary>
        [GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;
            Uri resourceLocater = new Uri("/ElleLix.Visualization.Controls;component/usercontrols/tile.xaml", UriKind.Relative);
            Application.LoadComponent(this, resourceLocater);
        }

        /// <summary>
        ///  _contentLoaded Declaration
        /// </summary>
        private bool _contentLoaded;

        /// <summary>
        /// Connect
        /// </summary>
        /// <param name="connectionId">int value</param>
        /// <param name="target">Object value</param>
        [SuppressMessage("Microsoft.Performance", "CA1800:DoNotCastUnnecessarily")]
        [GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
        [DebuggerNonUserCode()]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [SuppressMessage("Microsoft.Design", "CA1033:InterfaceMethodsShouldBeCallableByChildTypes")]
        [EditorBrowsableAttribute(EditorBrowsableState.Never)]
        void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
        {
            switch (connectionId)
            {
                case 1:
                    this.parent = ((Tile)(target));
                    return;

                case 2:
                    this.TileTitleText = ((System.Windows.Controls.TextBlock)(target));
                    return;

                case 3:
                    this.TileThumbnailVector = ((System.Windows.Shapes.Rectangle)(target));
                    return;

                case 4:
                    this.TileThumbnail = ((System.Windows.Controls.Image)(target));
                    return;

                case 5:
                    this.SelectedCheckTriangularPath = ((System.Windows.Shapes.Path)(target));
                    return;

                case 6:
                    this.SelectedCheck = ((System.Windows.Shapes.Path)(target));
                    return;

                case 7:
                    this.TileSubTitle = ((System.Windows.Controls.TextBlock)(target));
                    return;

                case 8:
                    this.HierarchyIconVector = ((System.Windows.Shapes.Rectangle)(target));
                    return;

                case 9:
                    this.AutoRefreshIconVector = ((System.Windows.Shapes.Rectangle)(target));
                    return;

                case 10:
                    this.StatusIconVector = ((System.Windows.Shapes.Rectangle)(target));
                    return;
            }
            this._contentLoaded = true;
        }

        /// <summary>
        /// TileTitleText Declaration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.TextBlock TileTitleText;

        /// <summary>
        /// TileThumbnailVector Declaration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Shapes.Rectangle TileThumbnailVector;

        /// <summary>
        /// TileThumbnail Declaration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.Image TileThumbnail;

        /// <summary>
        /// SelectedCheckTriangularPath Declaration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Shapes.Path SelectedCheckTriangularPath;

        /// <summary>
        /// SelectedCheck Declaration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Shapes.Path SelectedCheck;

        /// <summary>
        /// TileSubTitle Declaration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Controls.TextBlock TileSubTitle;

        /// <summary>
        /// HierarchyIconVector Declaration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Shapes.Rectangle HierarchyIconVector;

        /// <summary>
        /// AutoRefreshIconVector Declaration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Shapes.Rectangle AutoRefreshIconVector;

        /// <summary>
        /// StatusIconVector Declaration
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1823:AvoidUnusedPrivateFields")]
        internal System.Windows.Shapes.Rectangle StatusIconVector;

        #endregion
    }
}
