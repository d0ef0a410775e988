/*
 * Shows the energy purchase screen for the shop package that contains energy, with a countdown to
 * the next energy gain. update recomputes the countdown each frame and closes the state once a
 * purchase was sent and energy equals the energyMax setting. A storehouse listener disables the
 * buy buttons when energy reaches that maximum, and unfreeze enables them again while it is below.
 */
using UnityEngine;

namespace GameStates {
	public class StartParameterDisplayBuyEnergy : SimpleStateMachine.StartParameter {
		/// <summary>
		/// When false, createUI dispatches the sound event for the invasive buy-energy
		/// notification.
		/// </summary>
		public bool showVoluntaryMessage;

		public StartParameterDisplayBuyEnergy(bool voluntary) {
			showVoluntaryMessage = voluntary;
		}
	}

    public class DisplayBuyEnergy : LetsHuntState {
        private Gui.ViewDisplayBuyEnergy m_uiEnergy;
        private StartParameterDisplayBuyEnergy m_startParameter;

        private int timeToRefreshEnergy;

        private Items.ShopItem m_energyShopItem;
        /// <summary>
        /// Set after a purchase is sent; from then on update closes the state once energy equals
        /// energyMax.
        /// </summary>
        private bool m_exitOnEnergyChange;

		public DisplayBuyEnergy() {
			background = Gui.EGuiBackground.FALLBACK;
		}

		public override void start(SimpleStateMachine.StartParameter parameter) {
			m_startParameter = parameter as StartParameterDisplayBuyEnergy;

			base.start (parameter);

			m_showInvasiveNotifications = false;
            
            createUI();
            // createUI pops the state and leaves m_uiEnergy null when no energy shop item exists;
            // start then skips showing the view and registering the storehouse listener.
            if (m_uiEnergy == null) {
                return;
            }
            showUI();

            m_exitOnEnergyChange = false;
            Model.PlayerInfo.Get.storehouse.addListener(onStorehouseChange);
		}

		public override void update()
		{
			base.update();

			float timeSinceActualization = Time.realtimeSinceStartup - Model.PlayerInfo.Get.profile.details.stats.localTimeStamp;
			// Remaining seconds are the server's time to the next gain minus the seconds passed
			// since the stats' local timestamp, not below 0: with 300 remaining, stamp 1000 and
			// now 1120, the timer shows 300 - 120 = 180.
			timeToRefreshEnergy = Mathf.Max(0, (int)Model.PlayerInfo.Get.profile.details.stats.timeToEnergyIncreasing - (int)timeSinceActualization);
			m_uiEnergy.timer.seconds = timeToRefreshEnergy;

            // Energy is truncated to int and must equal energyMax exactly for the state to close.
            if(m_exitOnEnergyChange && (int)Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.ENERGY) == Model.ModelSettings.get.getInt("energyMax")) {
                popCurrentState();
            }
		}

        public override void finish()
        {
            // The listener is removed before the view is disposed, since onStorehouseChange uses
            // the view.
            Model.PlayerInfo.Get.storehouse.removeListener(onStorehouseChange);
            ViewStateScreenshot.Get.hide();
            disposeUI();

            base.finish();
        }

		public override void freeze() {
			base.freeze ();
		}

		public override void unfreeze() {
			base.unfreeze();

            // After another state on top (such as StateDisplayBuyGold) the buttons are enabled
            // again only while energy is below the maximum.
            if(Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.ENERGY) < Model.ModelSettings.get.getInt("energyMax")) {
                m_uiEnergy.enableBuyButtons();
            }
		}

		public override void hide()
		{
			base.hide();

			hideUI();
		}

		public override void unhide()
		{
			showUI ();
			base.unhide();
		}

        private void createUI()
        {
            m_energyShopItem = Items.ShopItem.findPackageContaining(Items.Item.Special[Model.SpecialType.ENERGY]);
            if(m_energyShopItem == null) {
                Log.Error("There is no shop item for energy!");
                popCurrentState();
                return;
            }

            m_uiEnergy = new Gui.ViewDisplayBuyEnergy(m_energyShopItem, onUserAction);
			if (m_startParameter.showVoluntaryMessage) {
			} else {
				// Only the non-voluntary opening dispatches this sound event.
				Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.SoundEvent_DisplayedBuyEnergyInvasiveNotification());
			}
        }

        private void disposeUI()
        {
            if (m_uiEnergy != null)
            {
                m_uiEnergy.dispose();
                m_uiEnergy = null;
            }
		}

		private void showUI()
		{
			m_uiEnergy.visible = true;
		}

		private void hideUI()
		{
			m_uiEnergy.visible = false;
		}

		/// <summary>
		/// Returns the item of the first listed price, or null when there are no prices.
		/// </summary>
		private Items.Item getItemCurrency(Items.ShopItem shopItem) {
			if (shopItem.Prices.Count > 0) {
				return shopItem.Prices[0].Item;
			}

			return null;
		}

        private void onUserAction(Gui.ViewEnergyPack.EAction action)
        {
            // Do not hande the event if received while another event is being handled.
            if (!ShouldAcceptInput())
            {
                return;
            }
            UpdateLastInputTimestamp();

            switch(action) {
                case Gui.ViewEnergyPack.EAction.BUY_PACK: {
                    Items.Item currency = getItemCurrency(m_energyShopItem);
                    // The balance of the first price's currency is compared with that price's
                    // amount; when short, StateDisplayBuyGold is pushed.
                    if(Model.PlayerInfo.Get.ownedCount(currency) >= m_energyShopItem.Prices[0].Amount) {
						// No callback is given, so the result reaches this state only as a
						// storehouse change, which update and onStorehouseChange react to.
						Network.AskQuery(new ClientConnection.MessageBuyItem(m_energyShopItem.Item, getItemCurrency(m_energyShopItem)));
                        m_exitOnEnergyChange = true;
                        m_uiEnergy.disableBuyButtons();
                    } else {
						pushState<StateDisplayBuyGold>();
                    }

					break;
                }
            }
        }

        private void onStorehouseChange(Model.Storehouse.EChangeType changed) {
            // Uses the same exact equality with energyMax as update.
            if((int)Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.ENERGY) == Model.ModelSettings.get.getInt("energyMax")) {
                m_uiEnergy.disableBuyButtons();
            }
        }

		protected override void onClickReturn() {
			popCurrentState();
		}
    }
}
