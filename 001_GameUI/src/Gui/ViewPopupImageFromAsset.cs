/*
 * Wraps the location-picture popup: one go-to button with a listener hook, plus pass-through
 * properties for title, description, button image, text colors and the bundle path of the location
 * sprite.
 */
namespace Gui{
    using UnityEngine;
    using UnityEngine.UI;
    using static GuiUtils;

    public class ViewPopupImageFromAsset : ViewBase<ViewConnectorPopupImageFromAsset>{

        public ViewPopupImageFromAsset() : base("GUI/PopupGoTo/PopupImageFromAsset", SortLayer.MAIN){
        }

        /// <summary>
        /// Added listeners accumulate until dispose removes them all.
        /// </summary>
        public void addButtonListener(UnityEngine.Events.UnityAction listener) {
            connector.buttonGoTo.onClick.AddListener(listener);
        }

        public override void dispose() {
            connector.buttonGoTo.onClick.RemoveAllListeners();
            base.dispose();
        }

        public string title{
            get{ return connector.textTitle.text; }
            set { connector.textTitle.text = value; }
        }
        public string description{
            get{ return connector.textDescription.text; }
            set { connector.textDescription.text = value; }
        }
        public Sprite imageOnButton{
            get{ return connector.imageOnButton.sprite; }
            set { connector.imageOnButton.sprite = value; }
        }
        public Color textColorOnButton{
            get{ return connector.textButton.color; }
            set { connector.textButton.color = value; }
        }
        /// <summary>
        /// Reads and sets the color of the Shadow effect on the button text.
        /// </summary>
        public Color textShadowColor{
            get{ return connector.textShadowColor.effectColor; }
            set { connector.textShadowColor.effectColor = value; }
        }

        public string textOnButton; 

        /// <summary>
        /// Setting the path hands it to the sprite loader on the connector.
        /// </summary>
        public PathInAssetBundle locationSprite{
            get{ return connector.locationSprite.path; }
            set { connector.locationSprite.path = value; }
        }


    }
}
