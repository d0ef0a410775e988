using UnityEngine;
using System.Collections.Generic;

namespace GameStates
{
	/// <summary>
	/// Chest shop tab: buying a chest plays an animation and waits for the server, and the chest is
	/// opened only once both have finished.
	/// </summary>
	public class DisplayBuyChest : StateBaseForBuyTab
	{
		private Gui.ViewChestBuyPopup m_view;
		private Gui.ViewPurchaseTabs m_viewPurchaseTabs;
		StartParameterDisplayBuyChest m_startParameter;

		bool m_refreshChestsUI = false;

		// Animation triggered when buying a new chest
		bool m_waitForAnimFinish;

		// Waiting for the server response after having bought
		bool m_waitForServerResponse;

		// When the server has anwsered and animation is finished, we can open the chest now
		Items.Chest m_chestToOpen = null;

		Gui.ViewBlend m_blend;

		public DisplayBuyChest()
		{
			background = Gui.EGuiBackground.FALLBACK;
			name = "buy_chest";
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			// Read before base.start so the parameter is stored even if the base class already
			// calls back into this state.
			m_startParameter = parameter as StartParameterDisplayBuyChest;
System.Console.WriteLine("DBG " + SimpleStateMachine.StateMachine.Get.lastDbg);

			base.start(parameter);

			m_showInvasiveNotifications = false;

			m_waitForServerResponse = false;
			m_waitForAnimFinish = false;
			m_refreshChestsUI = false;

			// The top bar region is saved here and restored in finish, so any state pushed on top
			// can change it freely.
			Gui.ViewTopBar.Get.SaveCurrentRegion();

			createUI();
			showUI();
		}

		// All the items to show.
		List<Gui.ViewChestBuyPopup.ChestInfo> getShopItems()
		{
			List<Gui.ViewChestBuyPopup.ChestInfo> shopItems = new List<Gui.ViewChestBuyPopup.ChestInfo>();

			// Only sellable chests that have a shop entry are listed, sorted by their item order
			// so the list stays stable whatever order the dictionary enumerates in.
			foreach (KeyValuePair<int, Items.Item> kv in Items.Item.Dictionary) {
				if (kv.Value is Items.Chest) {
					Items.ShopItem shopItem = Items.ShopItem.findByItem(kv.Value);
					if (shopItem == null || !shopItem.sellable) {
						continue;
					}

					int numAwaitingChests = findNumAwaitingChestsOfType((shopItem.Item as Items.Chest));

		            Gui.ViewChestBuyPopup.ChestInfo info = new Gui.ViewChestBuyPopup.ChestInfo();
		            info.item = shopItem;
		            info.numAwaitingChests = numAwaitingChests;

					shopItems.Add(info);
				}
			}

			shopItems.Sort(delegate(Gui.ViewChestBuyPopup.ChestInfo x, Gui.ViewChestBuyPopup.ChestInfo y) {
				return x.item.Item.order.CompareTo(y.item.Item.order);
			});

			return shopItems;
		}

		private void createUI()
		{
			m_blend = new Gui.ViewBlend(GuiUtils.SortLayer.MASK);
			m_blend.border = 0f;
			m_blend.alpha = 0f;


			m_viewPurchaseTabs = new Gui.ViewPurchaseTabs(Gui.ViewPurchaseTabs.EActiveTab.CHESTS, onChangePurchaseTab);


			m_view = new Gui.ViewChestBuyPopup(onUserAction, m_startParameter.region);
			m_view.refreshItems(getShopItems());
			m_view.init();
		}

		private void disposeUI()
		{
			if (m_view != null) {
				m_view.dispose();
				m_view = null;
			}

			if (m_blend != null) {
				m_blend.dispose();
				m_blend = null;
			}

			if (m_viewPurchaseTabs != null) {
				m_viewPurchaseTabs.dispose();
				m_viewPurchaseTabs = null;
			}
		}

		private void showUI()
		{
			m_view.visible = true;
			m_viewPurchaseTabs.visible = true;
		}

		private void hideUI()
		{
			m_view.visible = false;
			m_viewPurchaseTabs.visible = false;
		}

		private int findNumAwaitingChestsOfType(Items.Chest chest) {
			// Counts up to 99 awaiting chests of this type. That is a cap on the lookup, so more
			// chests than that still shows 99.
			return Mailbox.ChestsUtils.getAwaitingChestsOfType(Model.GameContext.Get.mailbox, chest, 99).Count;
		}

		/// <summary>
		/// Prices[0] is taken as the currency, and a shop item with no prices gives null.
		/// </summary>
		private Items.Item getItemCurrency(Items.ShopItem shopItem) {
			if (shopItem.Prices.Count > 0) {
				return shopItem.Prices[0].Item;
			}

			return null;
		}

		public override void update()
		{
			base.update ();

			if (m_refreshChestsUI) {
				m_refreshChestsUI = false;
				m_view.refreshItems(getShopItems());
			}

			// The blend blocks input while a purchase or opening is pending. It is cleared only
			// once both the animation and the server reply are done.
			if (!m_waitForAnimFinish && ! m_waitForServerResponse) {
				if (m_blend.view.activeSelf) {
					m_blend.view.SetActive(false);
				}

				if (m_chestToOpen != null) {
					// We can now open the chest
					List<Mailbox.PlayerMailbox.MessageReceivedChestOpened> chestMessages = Mailbox.ChestsUtils.getAwaitingChestsOfType(Model.GameContext.Get.mailbox, m_chestToOpen, 1);
					if (chestMessages.Count > 0) {
						m_viewPurchaseTabs.visible = false;
						pushState<DisplayOpenChest>(new StartParameterDisplayOpenChest() { messages = chestMessages });
					}
					m_chestToOpen = null;
					// The list is refreshed on the next update so that awaiting counts reflect the
					// chest just consumed.
					m_refreshChestsUI = true;

				} else {
					m_viewPurchaseTabs.visible = true;
				}
			}
		}

        private void onUserAction(Gui.ViewChestBuyPopup.UserAction action) {
            // Do not hande the event if received while another event is being handled.
            if (!ShouldAcceptInput())
            {
                return;
            }
            UpdateLastInputTimestamp();

            switch(action.action)
            {
                case Gui.ViewChestBuyPopup.UserAction.EAction.BUY:
                {
                    // Only the first price is compared, against whatever currency the view
                    // reports.
                    if (Model.PlayerInfo.Get.ownedCount(action.currency) >= action.item.Prices[0].Amount)
                    {
                        m_waitForAnimFinish = true;
                        m_waitForServerResponse = true;
                        m_blend.view.SetActive(true);
                        Network.AskQuery(new ClientConnection.MessageBuyItem(action.item.Item, action.currency,
                        delegate(ClientConnection.PlayerResponse msg) {
                            // Query chests here and const m_chestToOpen tor all the chests we bought.
                            Model.GameContext.Get.mailbox.readMail(delegate(Mailbox.PlayerMailbox mailbox) {
                                m_waitForServerResponse = false;
                                m_chestToOpen = action.item.Item as Items.Chest;
                            });
                        }));
                    }
                    else
                    {
						pushState<StateDisplayBuyGold>();
                    }
                    break;
                }
                case Gui.ViewChestBuyPopup.UserAction.EAction.ANIM_FINISHED: {
                    m_waitForAnimFinish = false;
                    break;
                }
                case Gui.ViewChestBuyPopup.UserAction.EAction.OPEN: {
                    // Wait for Anim finished to display the chest content.
                    m_waitForAnimFinish = true;
                    // The chest is already owned, so no server reply is awaited and only the
                    // animation gates the opening.
                    m_waitForServerResponse = false;
                    m_blend.view.SetActive(true);
                    m_chestToOpen = action.item.Item as Items.Chest;
                    break;
                }
                case Gui.ViewChestBuyPopup.UserAction.EAction.BUY_LICENCE: {
                    pushState<DisplayBuyLicence>(new StartParameterDisplayBuyLicence() { region = action.region });
                    break;
                }
            }
        }


        public override void finish()
		{
			disposeUI();
			Gui.ViewTopBar.Get.RestoreSavedRegion();

			base.finish();
		}

		public override void freeze()
		{
			base.freeze ();

			// Clears the blend on freeze so it does not keep covering a state pushed on top.
			if (m_blend != null) {
				m_blend.view.SetActive(false);
			}
		}

		public override void unfreeze()
		{
			base.unfreeze();

			// Regions can change while frozen, for example after a licence is bought in a pushed
			// state.
			m_view.refreshRegions();
		}

		public override void hide()
		{
			base.hide();

			hideUI();
		}

		public override void unhide()
		{
			showUI();

			base.unhide();
		}

		public override bool shouldStateRespondToMail() {
			return true;
		}

		protected override void onClickReturn()
		{
			popCurrentState();
		}
	}
}
