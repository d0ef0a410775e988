/*
 * References an Image and a SpriteFromBundleLoader for an icon view.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
    public class ViewConnectorIcon : ViewConnectorBase
    {
        public UnityEngine.UI.Image image;
        public SpriteFromBundleLoader loader;
    }
}
