/*
 * Exposes the title, description, button, text shadow, bundle sprite loader and button image of
 * the popup variant that shows a location picture.
 */
namespace Gui{
    using UnityEngine;
    using UnityEngine.UI;

    public class ViewConnectorPopupImageFromAsset : ViewConnectorBase{

        public Text textTitle;
        public Text textDescription;
        public Text textButton;
        public Button buttonGoTo;
        public Shadow textShadowColor;
        public SpriteFromBundleLoader locationSprite;
        public Image imageOnButton;

    }
}
