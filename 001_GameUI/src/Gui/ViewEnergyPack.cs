/*
 * Binds one energy pack entry to a shop item. It shows the item's first price amount and turns buy
 * clicks into a BUY_PACK action for the callback given at construction.
 */
using UnityEngine.UI;
using Items;

namespace Gui
{
    public class ViewEnergyPack : ViewBase<ViewConnectorEnergyPack>
    {
        public enum EAction
        {
            BUY_PACK
        }
        public delegate void OnUserAction(EAction action);

        public OnUserAction onUserAction;

        public ShopItem energypack;

        public ViewEnergyPack(ViewConnectorEnergyPack connector, ShopItem energypack, OnUserAction onUserAction) : base(connector)
        {
            this.energypack = energypack;
            this.onUserAction = onUserAction;

            // Prices must have at least one entry, and only the first amount is shown.
            connector.price.text = energypack.Prices[0].Amount.ToString();

            connector.buyButton.onClick.AddListener(onClickBuy);
        }

        /// <summary>
        /// Maps to the button's interactable flag, so a disabled pack stays visible but ignores
        /// clicks.
        /// </summary>
        public bool buyEnabled
        {
            get
            {
                return connector.buyButton.interactable;
            }
            set
            {
                connector.buyButton.interactable = value;
            }
        }

        private void onClickBuy()
        {
            onUserAction(EAction.BUY_PACK);
        }
    }
}
