/*
 * Shows the silver-pack purchase tab and buys packs with gold. start builds the tab bar and
 * ViewSilverPacks and fills them at once from the local item dictionary, with no server round
 * trip. A buy compares the pack's gold price with the player's gold: too little gold replaces this
 * state with StateDisplayBuyGold, otherwise MessageBuyItem is sent.
 */
using UnityEngine;
using Gui;
using System.Collections.Generic;
using Model;
using ClientConnection;
using System;

using Items;
using ShopItem = Items.ShopItem;

namespace GameStates
{
	public class StateDisplayBuySilver: StateBaseForBuyTab
	{
		ViewSilverPacks m_view = null;
		ViewPurchaseTabs m_viewPurchaseTabs;
		
		public StateDisplayBuySilver()
		{
			background = EGuiBackground.FALLBACK;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			m_showInvasiveNotifications = false;
			
			createUI();
			
			setupSilverPacks();
		}

		public override void finish()
		{
			disposeUI();
			base.finish();
		}
		
		private void createUI()
		{
			m_viewPurchaseTabs = new ViewPurchaseTabs(ViewPurchaseTabs.EActiveTab.SILVERPACKS, onChangePurchaseTab);
			
			m_view = new ViewSilverPacks();
			m_view.onUserAction = onUserAction;
		}
		
		private void disposeUI()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
			
			if (m_viewPurchaseTabs != null)
			{
				m_viewPurchaseTabs.dispose();
				m_viewPurchaseTabs = null;
			}
		}

		public override void hide()
		{
			base.hide();
			m_view.visible = false;
			m_viewPurchaseTabs.visible = false;
		}
		
		public override void unhide()
		{
			m_view.visible = true;
			m_viewPurchaseTabs.visible = true;
			base.unhide();
		}

		/// <summary>
		/// Collects every SilverPack in Items.Item.Dictionary and sorts them by order before
		/// handing them to the view.
		/// </summary>
		private void setupSilverPacks()
		{
			if (m_view == null)
			{
				return;
			}
			
			List<Items.SilverPack> silverPacks = new List<Items.SilverPack>();
			
			foreach (Items.Item i in Items.Item.Dictionary.Values)
			{
				if (i is Items.SilverPack)
				{
					Items.SilverPack silverPack = (i as Items.SilverPack);
					silverPacks.Add(silverPack);
				}
			}
			
			silverPacks.Sort((Items.SilverPack x, Items.SilverPack y) =>
			{
				return x.order.CompareTo(y.order);
			});
			
			m_view.updateSilverPacks(silverPacks);
		}
		
		void onUserAction(ViewSilverPacks.UserAction action)
		{			
			if (ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();
				
				switch (action.action)
				{
					case ViewSilverPacks.UserAction.EAction.BUY_PACK:
						ShopItem shopItem;
						// The pack id must map to a ShopItem with a gold price; otherwise only an
						// error is logged.
						if (Items.ShopItem.Dictionary.TryGetValue(action.silverPack, out shopItem) && (shopItem.Price(SpecialType.GOLD) != null))
						{
							// Example: a price of 50 with 30 gold pops this state and opens the
							// gold tab; 50 with exactly 50 gold buys.
							if (shopItem.Price(SpecialType.GOLD).Amount > PlayerInfo.Get.storehouse.getSpecial(SpecialType.GOLD))
							{
								popCurrentState(false);
								pushState<StateDisplayBuyGold>(null, false);
							}
							else
							{
								Network.AskQuery(new MessageBuyItem(action.silverPack, Items.Item.Special[SpecialType.GOLD], (PlayerResponse msg) =>
								{
									// After the purchase response another StateDisplayBuySilver is
									// pushed on top of this one.
									pushState<StateDisplayBuySilver>(null, false);
								}));
							}
						}
						else
						{
							Log.Error ("ShopItem for SilverPack missing?");
						}
						break;
				}
			}
		}
		
		private void onStorehouseChange(Storehouse.EChangeType changed)
		{
		}
		
		protected override void onClickReturn()
		{
			popCurrentState(false);
		}
	}
}
