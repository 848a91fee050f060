namespace ElleLix.Visualization.Controls
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;

    /// <summary>
    /// Represents the class that exposes the properties to be present in a TabItem
    /// </summary>
    public class TabItem
    {
        /// <summary>
        /// URI for icon resources.
        /// </summary>
        private const string IconResourcesUri = "pack://siteoforigin:,,,/Services/ElleLix.Visualization.Services.AppDefinitions/ActivityIcons.xaml";

        /// <summary>
        /// stores image path in image vector format
        /// </summary>
        private DependencyObject imageVector;

        /// <summary>
        /// value needed to add this object to the collection of merged dictionaries
        /// </summary>
        private readonly ResourceDictionary myResourceDictionary = new ResourceDictionary();

        /// <summary>
        /// Gets or sets the text to be displayed when TabItem is added
        /// </summary>
        public string ItemText { get; set; }

        /// <summary>
        /// Gets or sets the image to be displayed when TabItem is added.
        /// Please note this property is exclusive of ImageVector property.
        /// </summary>
        public ImageSource ItemImage { get; set; }

        /// <summary>
        /// Gets or sets the image Key Name to be displayed s TabItem is added
        /// </summary>
        public string ImageKeyName { get; set; }

        /// <summary>
        /// Gets or sets the value of ShowContentAttributes 
        /// </summary>
        public ShowContentAttributes ShowContentAttributes { get; set; }

        /// <summary>
        /// Gets or sets the ActionType stating whether the tab item should show Content or Perform an action.
        /// </summary>
        public ActionType ActionType { get; set; }

        /// <summary>
        /// Getsy or sets the action to be performed if ActionType is Action
        /// </summary>
        public Action Action { get; set; }

        /// <summary>
        /// Gets the Image vector of canvas type.
        /// </summary>
        public DependencyObject ImageVector
        {
            get
            {
                if (this.ImageKeyName != null)
                {
                    if (this.imageVector == null)
                    {
                        ////Convert only if the assigned.
                        imageVector = this.ConvertKeyToVector(this.ImageKeyName);
                        return this.imageVector;
                    }
                    else
                    {
                        return this.imageVector;
                    }
                }
                else
                {
                    return this.imageVector;
                }
            }
        }

        /// <summary>
        /// Convert the given key to canvas
        /// </summary>
        /// <param name="imageKeyName">Image key</param>
        /// <returns>Returns the dependency object instance of type Canvas</returns>
        private DependencyObject ConvertKeyToVector(string imageKeyName)
        {
            try
            {
                Canvas result;

                // Is an uninitilized ResourceDictionary?
                if (this.myResourceDictionary.Source == null)
                {
                    // Only initialize this if the application it's running in has resources
                    if (Application.Current != null)
                    {
                        // The siteoforigin notation is mentioned in MSDN as usually being in a form
                        //     that isn't typically considered a URI by it's specification.
                        // It is specified to denote a URI that is element will be loaded from 
                        //    the same location that the containing assembly was sourced from.
                        // Hence this seems to be the correct way to denote this path.  
                        //    Alternatives to adding the siteoforigin part include:
                        //    1) Prefixing this Uri with the name of the current assembly.
                        //       but that create a knowledge dependancy between this class and 
                        //       the specific assembly it's residing in.
                        //    2) The URI can start with the 'file://' denotion.  This would then
                        //       work only on the local machine and only if the file had gotten
                        //       to the same location on the uninstalled (dev box).  But once
                        //       a file is installed then you may not know where it's been pacakged
                        //       to be available to the other machines except by requiring that
                        //       it's been registered locally.  Overly tedious!
                        this.myResourceDictionary.Source = new Uri(IconResourcesUri, UriKind.RelativeOrAbsolute);
                        Application.Current.Resources.MergedDictionaries.Add(this.myResourceDictionary);
                    }
                }

                result = this.myResourceDictionary[imageKeyName] as Canvas;

                return result;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
