/*
 * Runs the buy popup with two offers: a single item at index 0 and a package at index 1. A click
 * on either offer becomes a UserAction that listenerOnCanBuy must approve. On approval the popup
 * turns busy, starts the buy animations and reports the purchase to listenerOnUserAction. When the
 * offer's burn animation ends, it hands the bought item to the gun shop's animation controller and
 * reports ANIMATION_END. Set singleItem before package, because the package's discount and
 * visibility depend on the single item.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using Gui;
using System.Collections.Generic;

namespace Gui
{
	public class ViewBuyPopup : ViewBase<ViewConnectorBuyPopup> {

		private const string BURN_ANIMATION_END = "BurnFinish";
		private const string BUY_ANIMATION_TRIGGER = "Buy";

		public class UserAction
		{
			public enum EAction { ITEM_SILVER, ITEM_GOLD, PACKAGE_SILVER, PACKAGE_GOLD, ANIMATION_END };

			public EAction action;
			public Items.ShopItem item_or_package;
		}

		private ViewBuyOffer[] offers;

		public delegate void OnUserAction(UserAction action);
		public OnUserAction listenerOnUserAction;

		public delegate bool OnCanBuy(UserAction action);
		public OnCanBuy listenerOnCanBuy;

		public ViewBuyPopup() 
			: base("GUI/BuyPopup/BuyPopup", GuiUtils.SortLayer.OVER_MAIN)
		{
			// Expects connector.offers to hold at least two entries; index 0 becomes the item
			// offer and index 1 the package offer, matching the indices the setters use.
			offers = new ViewBuyOffer[connector.offers.Length];
			int i = 0;
			offers[i] = new ViewBuyOffer(ViewBuyOffer.EOfferType.ITEM, connector.offers[i].injectedInstance.GetComponent<ViewConnectorBuyOffer>());
			offers[i].listenerOnBuyOffer = offerBuyingTriggered;
			i++;
			offers[i] = new ViewBuyOffer(ViewBuyOffer.EOfferType.PACKAGE, connector.offers[i].injectedInstance.GetComponent<ViewConnectorBuyOffer>());
			offers[i].listenerOnBuyOffer = offerBuyingTriggered;
		}

		private Items.ShopItem m_singleItem;
		public Items.ShopItem singleItem 
		{
			get { return m_singleItem; }
			set
			{
				m_singleItem = value;
				offers[0].item = m_singleItem;
				offers[0].title = Model.Common.GetText("shop.single.item");
				connector.offers[0].gameObject.SetActive(m_singleItem != null);
				// Package visibility depends on the single item, so it is recomputed here as well
				// as in the package setter.
				refreshPackageVisibility();
			}
		}

		public string title 
		{
			set { connector.title.text = value; }
		}

		private Items.ShopItem m_package;
		public Items.ShopItem package 
		{
			get { return m_package; }
			set
			{
				m_package = value;
				if (m_package != null)
				{
					var packagesAmount = m_package.Item.Package[0].Amount;
					offers[1].item = m_package;
					offers[1].title = Model.Common.GetText("shop.multiple.items")
						.Replace("{count}", packagesAmount.ToString())
						.Replace("{quantity}", Missions.TaskNamesGenerator.WordDictionary.getCountDependedName("shop.multiple.items.quantity", packagesAmount));

					// The discount is computed only when both gold prices exist and singleItem was
					// set first. With a single price of 10 and 5 per package, buying separately
					// costs 50; a package price of 40 gives ceil(-100*10/50) = -20 with old price
					// 50, and 30 against 25 gives ceil(-16.67) = -16.
					if (m_package.Price(Model.SpecialType.GOLD) != null && m_singleItem != null && m_singleItem.Price(Model.SpecialType.GOLD) != null)
					{
						var totalPriceIfBoughtSeparately = m_singleItem.Price(Model.SpecialType.GOLD).Amount * packagesAmount;
						var packagePrice = m_package.Price(Model.SpecialType.GOLD).Amount;
						if (packagePrice < totalPriceIfBoughtSeparately)
						{
							offers[1].discount = (int)Math.Ceiling((-100.0) * (totalPriceIfBoughtSeparately - packagePrice) / totalPriceIfBoughtSeparately);
							offers[1].oldPrice = totalPriceIfBoughtSeparately.ToString();
						}
					}
				}
				refreshPackageVisibility();
			}
		}

		public void setWeaponStats(List<WeaponUpgrades.ProgressDescription> stats, Locations.Region region)
		{
			GameObject go = connector.weaponStats.injectedInstance;
			// Null stats hide the panel; otherwise the stat progresses are initialized before the
			// primary stats are refreshed for the region.
			if (stats == null)
				connector.weaponStats.gameObject.SetActive(false);
			else
			{
				var cpws = go.GetComponent<ConnectorPanelWeaponStats>();
				cpws.initializeStatProgresses();
				cpws.refreshPrimaryStats(stats, null, region, true);
			}
		}

		private bool m_busy = false;
		public bool busy { get { return m_busy; } }

		private void refreshPackageVisibility()
		{
			// The package shows only when both items exist and one more purchase still stays below
			// the limit. Owned 2 with limit 5 gives 3 < 5 and shows it; owned 4 gives 5 < 5 and
			// hides it.
			connector.offers[1].gameObject.SetActive(m_package != null && m_singleItem != null && (Model.PlayerInfo.Get.ownedCount(m_singleItem.Item) + 1) < m_singleItem.limit);
		}

		private void offerBuyingTriggered(ViewBuyOffer offerView, ViewBuyOffer.EOfferType offerType, ViewBuyOffer.EPaymentType paymentType)
		{
			UserAction.EAction action;
			Items.ShopItem itemOrPackage = null;
			if (offerType == ViewBuyOffer.EOfferType.ITEM)
			{
				itemOrPackage = m_singleItem;
				action = (paymentType == ViewBuyOffer.EPaymentType.GOLD) ? UserAction.EAction.ITEM_GOLD : UserAction.EAction.ITEM_SILVER;
			}
			else if (offerType == ViewBuyOffer.EOfferType.PACKAGE)
			{
				itemOrPackage = m_package;
				action = (paymentType == ViewBuyOffer.EPaymentType.GOLD) ? UserAction.EAction.PACKAGE_GOLD : UserAction.EAction.PACKAGE_SILVER;
			}
			else
			{
				return;
			}

			UserAction ua = new UserAction();
			ua.action = action;
			ua.item_or_package = itemOrPackage;

			// With no listenerOnCanBuy attached, or one that returns false, nothing is bought.
			if (listenerOnCanBuy != null &&
				listenerOnCanBuy(ua))
			{
				triggerBuying(offerView, ua);
			}
		}

		private UserAction m_userAction;
		private void triggerBuying(ViewBuyOffer offerView, UserAction userAction)
		{
			// busy stays true from here until allAnimationsFinished. m_userAction is kept so that
			// callback can read the bought item.
			m_busy = true;

			m_userAction = userAction;
			AnimationsHelper.addAnimationStartCallback(offerView.animator, BURN_ANIMATION_END, allAnimationsFinished);
			offerView.animator.SetTrigger(BUY_ANIMATION_TRIGGER);
			var cpws = connector.weaponStats.injectedInstance.GetComponent<ConnectorPanelWeaponStats>();
			cpws.animator.SetTrigger(BUY_ANIMATION_TRIGGER);

			// This first report carries the purchase action; the second report, ANIMATION_END,
			// comes from allAnimationsFinished.
			if (listenerOnUserAction != null)
			{
				listenerOnUserAction(m_userAction);
			}
		}

		private void allAnimationsFinished()
		{
			// Passes the bought item to the gun shop's shared animation controller before the
			// buttons hide and the end is reported.
			ViewGunShop.animationController.playLensAnimation = true;
			ViewGunShop.animationController.boughtItem = m_userAction.item_or_package;

			hideButtons();
			if (listenerOnUserAction != null)
			{
				var ua = new UserAction() {
					action = UserAction.EAction.ANIMATION_END
				};
				listenerOnUserAction(ua);
			}

			m_busy = false;
		}

		public void hideButtons()
		{
			foreach (var off in offers)
			{
				off.hideButtons();
			}
		}

		public override void dispose()
		{
			base.dispose();
		}

	}

}
