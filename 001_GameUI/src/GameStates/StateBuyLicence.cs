/*
 * Shows the licence purchase screen for a region. start first makes sure the licence background
 * bundle is available: when it is neither local nor loaded, StateWait is pushed and the bundle is
 * queued at high priority, and setup continues in the download callback. Setup finds the region's
 * unlock item and its ShopItem, then builds the view. Buying checks gold, sends a buy query and
 * then a region-state query; update leaves the state, through backAction when one is given, once a
 * quit is scheduled and no answer is pending.
 */
using UnityEngine;
using WeaponUpgrades;
using System.Collections.Generic;

namespace GameStates {
	public class StartParameterDisplayBuyLicence : SimpleStateMachine.StartParameter {
		public Locations.Region region;
        /// <summary>
        /// When set, update calls this in place of popping the state.
        /// </summary>
        public System.Action backAction;
	}

	public class DisplayBuyLicence : LetsHuntState
	{
		private Gui.ViewBuyLicence m_view;
		StartParameterDisplayBuyLicence m_startParameter;

		public Items.LicenceItem m_item;
		Items.ShopItem m_shopItem;

		/// <summary>
		/// True from a buy click until the region-state reply arrives.
		/// </summary>
		bool m_waitForResponse;
		/// <summary>
		/// Set by buying or by the back button; the actual exit waits in update until no reply is
		/// pending.
		/// </summary>
		bool m_scheduleQuit;

		public DisplayBuyLicence() {
			background = Gui.EGuiBackground.LOCATION;
			name = "buy_licence";
		}

		public override void start(SimpleStateMachine.StartParameter parameter)	{
			base.start(parameter);

			m_startParameter = parameter as StartParameterDisplayBuyLicence;

			// The background for the view is not loaded. Let's wait for it.
			Model.CommonBundle backgroundBundle = m_startParameter.region.licenceState.licence.backgroundBundle;
			string bundleName = backgroundBundle.iconBundleName;

            Log.Info("Checking if background bundle is loaded", Log.ECategory.DEFAULT);

			// Downloads only when the bundle is neither available locally nor already loaded.
			if(!AssetsInResources.AssetsInResourcesManager.Get.isLocal(bundleName) && BundlesManager.Get.getAssetBundle(bundleName) == null) {
				// Push StateWait to let time for the new bundle to be downloaded.
				pushState<StateWait>();

				// Add background AssetBundle to the download queue. We need it before we show anything.
				BundlesManager.Get.addBundleToDownload(bundleName, (AssetBundle bundle) => {
					// Go back to the state at the end of the method. Remove StateWait.
					popStatesUntil<DisplayBuyLicence>();

                    Log.Info("Initializing state after background load", Log.ECategory.DEFAULT);
                    initializeState();
				}, BundlesManager.EDownloadPriority.HIGH);
			} else {
                initializeState();
            }

			// Dispatched at once, even while the bundle is still downloading and before
			// initializeState has run.
			Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_ChangeLicenceRegion(m_startParameter.region, false));
		}

        private void initializeState() {
            m_waitForResponse = false;
            m_scheduleQuit = false;

            m_item = m_startParameter.region.licenceState.unlockItem;
            if (m_item == null) {
                Log.Error("Cannot find unlock item for licence: " + m_startParameter.region.licenceState.licence.Xmlid);
                // Without an unlock item there is nothing to sell, so the state closes right away.
                popCurrentState();
                return;
            }

            if (!Items.ShopItem.Dictionary.TryGetValue(m_item, out m_shopItem))
            {
                if (StartGame.Get.disableServer)
                {
                    // With the server disabled, the unlock item is put straight into the
                    // storehouse and committed, and the state closes without any purchase.
                    Model.PlayerInfo.Get.storehouse.m_storehouse.Add(new Items.ItemRef(m_item, 1));
                    Model.PlayerInfo.Get.storehouse.commitItemsChange();
                }
                else
                {
                    Log.Warning("Cannot buy " + m_item.Name + " as no ShopItem defined for it (no prices etc.)");
                }
                popCurrentState();

                return;
            }

            createUI();
        }

		private void createUI() {
			m_view = new Gui.ViewBuyLicence(
				onUserBuy,
				m_shopItem,
				m_startParameter.region);
		}

		public override void update() {
			base.update();

			if(m_scheduleQuit && !m_waitForResponse) {
                if(m_startParameter.backAction != null) {
                    m_startParameter.backAction();
                } else {
				    popCurrentState();
                }
			}
		}

		public delegate void OnBuyAnimationCallback();

		private void onUserBuy() {
            if(!ShouldAcceptInput())
            {
                return;
            }
            UpdateLastInputTimestamp();

            // Make sure that the player has enough gold to buy it.
			if(Model.PlayerInfo.Get.ownedCount(Items.Item.Special[Model.SpecialType.GOLD]) < m_shopItem.Price(Model.SpecialType.GOLD).Amount) {
				pushState<StateDisplayBuyGold>();
				return;
			}

			// The button is hidden before the query so it cannot be pressed again while waiting.
			m_view.hideButton();

			m_waitForResponse = true;
			m_scheduleQuit = true;

			Network.AskQuery(new ClientConnection.MessageBuyItem(m_shopItem.Item, Items.Item.Special[Model.SpecialType.GOLD], delegate(ClientConnection.PlayerResponse msg) {
				// The region state is fetched after the purchase answer; only that reply clears
				// the wait, so update exits after the region data has been requested anew.
				Network.AskQuery(new ClientConnection.MessageRegionState(m_startParameter.region, delegate() {
					m_waitForResponse = false;
				}));
			}));
		}

		public override void finish()
		{
			disposeUI();

			base.finish();
		}

		private void disposeUI()
		{
			if(m_view != null) {
				m_view.dispose();
				m_view = null;
			}
		}

		public override void hide()
		{
			if(m_view != null) {
				m_view.visible = false;
			}
			
			base.hide();
		}
		
		public override void unhide()
		{
			if(m_view != null) {
				m_view.visible = true;
			}
			
			base.unhide();
		}

		protected override void onClickReturn() {
			// Back does not pop at once; update exits when no purchase reply is pending.
			m_scheduleQuit = true;
		}
	}
}
