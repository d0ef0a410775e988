/*
 * Builds the buy-energy screen from a shop item. It creates a ViewEnergyPack for the first
 * injected pack slot and a ViewTimer over the refill timer, and its enable and disable calls
 * forward to that pack's buy button.
 */
using Items;

namespace Gui
{
    public class ViewDisplayBuyEnergy : ViewBase<ViewConnectorDisplayBuyEnergy>
    {
        private ViewEnergyPack energyPack;
        public ViewTimer timer;

        public ViewDisplayBuyEnergy(ShopItem packModel, ViewEnergyPack.OnUserAction onUserAction) : base("GUI/DisplayBuyEnergy/DisplayBuyEnergy")
        {
            // Only slot 0 is wired, so the prefab must inject at least one pack; any further slots
            // get no view and no model.
            ViewConnectorEnergyPack packConnector = connector.energypacks[0].injectedInstance.GetComponent<ViewConnectorEnergyPack>();
            energyPack = new ViewEnergyPack(packConnector, packModel, onUserAction);

            timer = new ViewTimer(connector.timerRefillEnergy);
        }

        public override void dispose()
        {
            base.dispose();
        }

        public void enableBuyButtons()
        {
            energyPack.buyEnabled = true;
        }

        public void disableBuyButtons()
        {
            energyPack.buyEnabled = false;
        }
    }
}
