/*
 * Background view on the BACKGROUND sort layer, built from a default Resources prefab or from a
 * prefab in an asset bundle; HandleToCurrentLocationGUIBackground uses the bundle path.
 */
using ClientConnection;

namespace Gui
{
    public class ViewBackgroundLocation : ViewBase<ViewConnectorBase>
    {
        public ViewBackgroundLocation() : base("GUI/BackgroundLocation/Background", GuiUtils.SortLayer.BACKGROUND)
        {
        }

        public ViewBackgroundLocation(PathInAssetBundle prefabPath)
            : base(prefabPath, GuiUtils.SortLayer.BACKGROUND)
        {
        }
    }
}
