using System.Collections.Generic;
using Mailbox;
using Gui;
using Items;
using ClientConnection;
using Model;
using static GuiUtils;
using System;
using Item = Items.Item;
using ShopItem = Items.ShopItem;

namespace GameStates
{
	public class StateDuelsAnalyzer : LetsHuntState
	{
		private ViewChestBuyPopup m_view;
		private bool m_refreshChestsUI = false;
		private bool m_waitForAnimFinish = false;
		private bool m_waitForServerResponse = false;
		private Chest m_chestToOpen = null;
		private ViewBlend m_blend;

		public	StateDuelsAnalyzer():base()
		{
			background = EGuiBackground.FALLBACK;
			name = "duels_analyzer";
		}
		
		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			// The flags are reset here because the same state object may be started again and
			// stale values would block input or leave the blend showing.
			base.start(parameter);
			
			m_showInvasiveNotifications = false;
			m_waitForServerResponse = false;
			m_waitForAnimFinish = false;
			m_refreshChestsUI = false;

			createUI();
			showUI();
		}
		
		public override void update()
		{
			base.update();

			// Do we have to refresh?
			if ( m_refreshChestsUI )
			{
				m_refreshChestsUI = false;
				m_view.refreshItems(getShopItems());
			}

			// Server stuff?
			if ( !m_waitForAnimFinish && !m_waitForServerResponse )
			{
				// The blend stays active while either wait flag is set; it is hidden on the first
				// update where both are clear.
				if (m_blend.view.activeSelf)
				{
					m_blend.view.SetActive(false);
				}

				// Receive?
				if ( m_chestToOpen != null )
				{
					// Get all unopened chests from mailbox
					List<PlayerMailbox.MessageReceivedChestOpened> messages = ChestsUtils.getAwaitingChestsOfType(GameContext.Get.mailbox, m_chestToOpen, 1);
					if ( messages.Count > 0 )
					{
						// Open the chest display state
						StartParameterDisplayOpenChest parameters = new StartParameterDisplayOpenChest();
						parameters.messages = messages;
						this.pushState<DisplayOpenChest>(parameters, false);
					}

					// Just one request
					m_chestToOpen = null;
					m_refreshChestsUI = true;
				}
			}
		}
		
		public override void finish()
		{
			disposeUI();
			
			base.finish();
		}
		
		public override void freeze()
		{
			base.freeze();
		}

		public override void unfreeze()
		{
			base.unfreeze();

			// Buy buttons are re-enabled whenever a pushed state, such as the chest display or the
			// gold popup, returns.
			m_view.enableBuyButtons();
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
		
		public override bool shouldStateRespondToMail()
		{
			return true;
		}

		/**
		 * Construct a list with all shop items (chests only) with all the needed data to make the UI work.
		 */
		private List<ViewChestBuyPopup.ChestInfo> getShopItems()
		{
			List<ViewChestBuyPopup.ChestInfo> items = new List<ViewChestBuyPopup.ChestInfo>();

			// All chest items (even if not available in the shop)
			foreach(KeyValuePair<int, Item> kvp in Item.Dictionary)
			{
				if(kvp.Value is Chest)
				{
					// Create info
					ShopItem dataItem = ShopItem.findByItem(kvp.Value);
					if(dataItem != null)
					{
						// Store in our display list
						int numAwaitingChests = findNumAwaitingChestsOfType(dataItem.Item as Chest);
						ViewChestBuyPopup.ChestInfo info = new ViewChestBuyPopup.ChestInfo();
						info.item = dataItem;
						info.numAwaitingChests = numAwaitingChests;
						items.Add(info);
					}
				}
			}

			// Sort list based on ShopItem order
			items.Sort((ViewChestBuyPopup.ChestInfo x, ViewChestBuyPopup.ChestInfo y) => {
				return x.item.Item.order.CompareTo(y.item.Item.order);
			});
			return items;
		}

		private void createUI()
		{
			// Create blend view to use as buffer between click of buy button and receive of the chest.
			m_blend = new ViewBlend(SortLayer.MASK);
			m_blend.border = 0f;
			m_blend.alpha = 0f;
			
			// Create the view
			m_view = new ViewChestBuyPopup(onUserAction, null);
			m_view.refreshItems(getShopItems());
			m_view.init();
		}
		
		private void disposeUI()
		{
			// Dispose view
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
			
			// Dispose blend view
			if (m_blend != null)
			{
				m_blend.dispose();
				m_blend = null;
			}
		}
		
		private void showUI()
		{
			m_view.visible = true;
		}
		
		private void hideUI()
		{
			m_view.visible = false;
		}

		/**
		 * Count how many chests of the same type are waiting for the user.
		 */
		private int findNumAwaitingChestsOfType(Chest chest)
		{
			return ChestsUtils.getAwaitingChestsOfType(GameContext.Get.mailbox, chest, 99).Count;
		}

		/**
		 * Get the item currency of the given shop item.
		 */
		private Item getItemCurrency(ShopItem shopItem)
		{
			if (shopItem.Prices.Count > 0)
			{
				return shopItem.Prices[0].Item;
			}
			else
			{
				return null;
			}
		}
		
		private void onUserAction(ViewChestBuyPopup.UserAction action)
		{
			if (ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();

				switch (action.action)
				{			
					case ViewChestBuyPopup.UserAction.EAction.BUY:
					{
						// Check player has enough amount of the currency
						if (PlayerInfo.Get.ownedCount(action.currency) >= action.item.Prices[0].Amount)
						{
							// Go wait state
							m_waitForAnimFinish = true;
							m_waitForServerResponse = true;
							m_blend.view.SetActive(true);

							// Send message to server to buy item
							Network.AskQuery(new MessageBuyItem(action.item.Item, action.currency, (PlayerResponse msg) => {
								// Once we have the message, read the mail to find the item
								GameContext.Get.mailbox.readMail(delegate(PlayerMailbox mailbox) {
									// Stop waiting and store chest to open
									m_waitForServerResponse = false;
									m_chestToOpen = action.item.Item as Chest;
								});}));
						}
						// Not enough gold, go to popup
						else
						{
							this.pushState<StateDisplayBuyGold>(null, false);
						}
					}
					break;

					// UI says the open/buy animation has ended
					case ViewChestBuyPopup.UserAction.EAction.ANIM_FINISHED:
						m_waitForAnimFinish = false;
						break;
				
					// The user wants to open a chest
					case ViewChestBuyPopup.UserAction.EAction.OPEN:
					{
						// Go wait state until the result has been received
						m_waitForAnimFinish = true;
						// No server round trip is needed because the chest is already owned, so
						// only the animation is awaited.
						m_waitForServerResponse = false;
						m_blend.view.SetActive(true);
						
						// We already have the mail message, read directly from it
						m_chestToOpen = action.item.Item as Chest;
					}
					break;
				}
			}
		}

		protected override void onClickReturn()
		{
			popCurrentState(false);
		}
	}
}
