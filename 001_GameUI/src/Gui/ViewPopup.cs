/*
 * Wraps the generic popup prefab with listener hooks and with text, icon and visibility properties
 * for its green, gold and red buttons. Every property reads and writes the connector's component
 * directly, so values are not cached and take effect at once.
 */
namespace Gui{
    using UnityEngine;
    using static GuiUtils;

    public class ViewPopup : ViewBase<ViewConnectorPopup>{

        public ViewPopup() : base("GUI/PopupGoTo/Popup", SortLayer.MAIN){
        }

        /// <summary>
        /// Listeners accumulate: calling this twice runs both on each click.
        /// </summary>
        public void addListenerButtonGreen(UnityEngine.Events.UnityAction listener) {
            connector.buttonGreen.onClick.AddListener(listener);
        }

        public void addListenerButtonGold(UnityEngine.Events.UnityAction listener) {
            connector.buttonGold.onClick.AddListener(listener);
        }

        public void addListenerButtonRed(UnityEngine.Events.UnityAction listener) {
            connector.buttonRed.onClick.AddListener(listener);
        }

        public override void dispose() {
            // Clears the click listeners on the green button before the base disposal.
            connector.buttonGreen.onClick.RemoveAllListeners();
            base.dispose();
        }

        public string title{
            get { return connector.textTitle.text; }
            set { connector.textTitle.text = value; }
        }

        public string description{
            get { return connector.textDescription.text; }
            set { connector.textDescription.text = value; }
        }

        public string textOnButtonGreen{
            get { return connector.textButtonGreen.text; }
            set { connector.textButtonGreen.text = value; }
        }

        public string textOnButtonGold{
            get { return connector.textButtonGold.text; }
            set { connector.textButtonGold.text = value; }
        }

        public string textOnButtonRed{
            get { return connector.textButtonRed.text; }
            set { connector.textButtonRed.text = value; }
        }

        /// <summary>
        /// Delegates to the connector, which shows the mapped icon and hides all the others.
        /// </summary>
        public void setIconType(ViewConnectorPopup.EIconType iconType) {
            connector.setIconType(iconType);
        }

        /// <summary>
        /// Reads activeSelf, so it reports the button's own flag even when a parent object is
        /// inactive.
        /// </summary>
        public bool visibleButtonGreen {
            get { return connector.buttonGreen.gameObject.activeSelf; }
            set { connector.buttonGreen.gameObject.SetActive(value); }
        }

        public bool visibleButtonGold {
            get { return connector.buttonGold.gameObject.activeSelf; }
            set { connector.buttonGold.gameObject.SetActive(value); }
        }

        public bool visibleButtonRed {
            get { return connector.buttonRed.gameObject.activeSelf; }
            set { connector.buttonRed.gameObject.SetActive(value); }
        }
    }
}
