/*
 * Shows the gold-pack purchase tab and routes buy, subscription and info actions. start builds the
 * tab bar and ViewGoldPacks, pushes StateWait, registers onGoldPacksResponse and asks
 * goldpacksModel to refresh; the first response pops back to this state. Each response only sets
 * m_dirtyGoldpacks, and the next update rebuilds the pack list, so view work happens in update
 * rather than in the listener. finish removes the listener before disposing the views.
 */
using UnityEngine;
using Gui;
using Payments;
using System.Collections.Generic;
using Model;
using ClientConnection;

using System;

using GoldPacks;
using Common = Model.Common;


namespace GameStates
{
	public class StateDisplayBuyGold: StateBaseForBuyTab
	{
		ViewGoldPacks m_view = null;
		ViewPurchaseTabs m_viewPurchaseTabs;
		
		/// <summary>
		/// True only from start until the first goldpacks response, so later responses never pop
		/// states.
		/// </summary>
		bool m_waitingForAnswer = false;
		/// <summary>
		/// Set by each goldpacks response and consumed by the next update.
		/// </summary>
		public bool m_dirtyGoldpacks = false;

		public StateDisplayBuyGold()
		{
			background = EGuiBackground.FALLBACK;
			takePrevStateScreenshot = true;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);

			m_showInvasiveNotifications = false;
			
			createUI();
			
			m_waitingForAnswer = true;
			pushState<StateWait>(null, false);
			
			GameContext.Get.goldpacksModel.addGoldpacksListener(onGoldPacksResponse);
			GameContext.Get.goldpacksModel.refreshGoldpacks();
			GameContext.Get.goldpacksModel.startRefreshingGold();
		}

		private void onGoldPacksResponse(GoldPacksModel model)
		{
			m_dirtyGoldpacks = true;
			
			ViewStateScreenshot.Get.hide();
			
			if (m_waitingForAnswer)
			{
				m_waitingForAnswer = false;
				popStatesUntil<StateDisplayBuyGold>(false);
			}
		}

		public override void update()
		{
			base.update();
			if (m_dirtyGoldpacks)
			{
				m_dirtyGoldpacks = false;
				setupGoldPacks();
			}
		}

		public override void finish()
		{
			GameContext.Get.goldpacksModel.removeGoldpacksListener(onGoldPacksResponse);

			disposeUI();
			base.finish();
		}
		
		private void createUI()
		{
			m_viewPurchaseTabs = new ViewPurchaseTabs(ViewPurchaseTabs.EActiveTab.GOLDPACKS, onChangePurchaseTab);
			
			m_view = new ViewGoldPacks();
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
			// hide and unhide use both views without checks, so they hold only between createUI
			// and disposeUI.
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
		/// Returns the item of the first entry in Prices, or null when there are none.
		/// </summary>
		private Items.Item getItemCurrency(Items.ShopItem shopItem)
		{
			if (shopItem.Prices.Count > 0)
			{
				return shopItem.Prices[0].Item;
			}
			
			return null;
		}
		
		/// <summary>
		/// Sorts a copy so the model's own list keeps its order. activePromotion becomes true if
		/// any pack has a positive promotionPercent, and lowestPromotionSecondsLeft is the smallest
		/// positive promotionSecondsLeft among those, 0 meaning none. Example: percents 10 and 20
		/// with seconds 0 and 300 give true and 300.
		/// </summary>
		private void setupGoldPacks()
		{
			if (m_view == null)
			{
				return;
			}
			
			List<GoldPack> goldPacks = new List<GoldPack>(GameContext.Get.goldpacksModel.goldPacks);
			
			goldPacks.Sort( (GoldPack x, GoldPack y) => {
				return x.order.CompareTo(y.order);
			});
			
			List<GoldPackInfo> goldPackInfos = new List<GoldPackInfo>();

			float currentTime = Time.realtimeSinceStartup;
			bool activePromotion = false;
			uint lowestPromotionSecondsLeft = 0;
			foreach (GoldPack goldPack in goldPacks)
			{
				goldPackInfos.Add(new GoldPackInfo()
				{
					premium = goldPack.premium,
					premiumExtra = goldPack.premiumExtra,
					currency = goldPack.portalMoney + " " + goldPack.currency,
					promotion = goldPack.promotion,
					promotionPercent = goldPack.promotionPercent,
					promotionSecondsLeft = goldPack.getPromotionSecondsLeft(currentTime),
					id = goldPack.id,
					showBestTag = hasBestTag(goldPack.tag),
					showPopularTag = hasPopularTag(goldPack.tag),
					order = goldPack.order
				});
				
				if (goldPack.promotionPercent > 0)
				{
					if (goldPack.promotionSecondsLeft > 0)
					{
						// 0 doubles as "not yet set", so the first positive value is always taken.
						if ((lowestPromotionSecondsLeft == 0) || (lowestPromotionSecondsLeft > goldPack.promotionSecondsLeft))
						{
							lowestPromotionSecondsLeft = goldPack.promotionSecondsLeft;
						}
					}
					activePromotion = true;
				}
			}
			
			m_view.updateGoldPacks(goldPackInfos);
			m_view.promotionSecondsLeft = lowestPromotionSecondsLeft;
			m_view.activePromotion = activePromotion;
		}
		
		/// <summary>
		/// Exact, case-sensitive match on the pack's tag.
		/// </summary>
		private bool hasBestTag(string tag)
		{
			return (tag == "best");
		}
		
		private bool hasPopularTag(string tag)
		{
			return (tag == "popular");
		}
		
		void onUserAction(ViewGoldPacks.UserAction action)
		{			
			// Actions are dropped when ShouldAcceptInput is false; accepted ones update the input
			// timestamp first.
			if (ShouldAcceptInput())
			{
				UpdateLastInputTimestamp();
				
				switch (action.action)
				{
					case ViewGoldPacks.UserAction.EAction.BUY_PACK:
						// StatePurchaseComplete is pushed only from the purchase completion
						// callback.
						LHPayments.Get.PurchaseProduct(action.goldPackId, () => 
						                               {
							pushState<StatePurchaseComplete>(null, false);
						});
						break;
					
					case ViewGoldPacks.UserAction.EAction.BUY_SUB:
						LHPayments.Get.PurchaseProduct(Subscription.currentOffered.storeInfo.id, () => 
                        {
							pushState<StatePurchaseComplete>(null, false);
						});
						break;
					
					case ViewGoldPacks.UserAction.EAction.COLLECT_SUB:
						
						// After collecting, the subscription panel is rebuilt, mail is checked and
						// answered with this state, and a gold request follows.
						Network.AskQuery(new ClientConnection.MessageCollectSub(() => {
							m_view.setupSubscription();
							checkMail(m => GameContext.Get.mailboxResponder.respondToMail(this) );

							Network.AskQuery(new MessageGoldRequest());
						}));
						break;
					
					case ViewGoldPacks.UserAction.EAction.SUB_INFO:
						this.pushState<StateGenericInfo>(new GenericInfoParameters { buttonName = Common.GetText("info.window.button",null), 
																						scrollValue = 1,
																						buttonID = "Subscription" }, false);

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
