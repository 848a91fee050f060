namespace ElleLix.Visualization.Controls
{
    using System.Windows.Controls;

    /// <summary>
    /// The view EntityListView shows in the tile mode; its item container style draws the tiles.
    /// </summary>
    public class TileView : ViewBase
    {
    }
}
