/*
 * Shows a popup that offers one weapon upgrade item for silver or gold, with an optional
 * licence-point bonus and weapon stats. A ViewBuyOffer wraps the offer panel and reports button
 * presses here. listenerOnCanBuy confirms the purchase, then the buy animation runs.
 * listenerOnUserAction hears the purchase at once and hears ANIMATION_END when the burn animation
 * finishes. busy is true between those two points.
 */
using Items;
using UnityEngine;

namespace Gui {
	public class ViewBuyWeaponUpgrade : ViewBase<ViewConnectorBuyWeaponUpgrade> {

		private const string BURN_ANIMATION_END = "BurnFinish";
		private const string BUY_ANIMATION_TRIGGER = "Buy";

		private ViewBuyOffer offer;

		public OnUserAction listenerOnUserAction;
		public OnCanBuy listenerOnCanBuy;

		private ShopItem m_singleItem;
		private Items.ItemRef m_points;
		private bool m_busy;
		private UserAction m_userAction;

		public ViewBuyWeaponUpgrade()
			: base("GUI/BuyPopup/BuyWeaponUpgrade", GuiUtils.SortLayer.OVER_MAIN, null) {
			// The offer view is bound to the connector's offer panel and reports presses to
			// offerBuyingTriggered.
			offer = new ViewBuyOffer(ViewBuyOffer.EOfferType.ITEM, connector.offer);
			offer.listenerOnBuyOffer = offerBuyingTriggered;
		}

		#region Views
		public ShopItem singleItem {
			get {
				return m_singleItem;
			}
			// A null item hides the offer panel, though it is still handed to the offer view.
			set {
				m_singleItem = value;
				offer.item = m_singleItem;
				offer.title = Model.Common.GetText("shop.single.item");
				connector.offer.gameObject.SetActive(m_singleItem != null);
			}
		}

		public ItemRef points {
			get {
				return m_points;
			}
			// Null hides the licence row; otherwise it shows the item's icon and amount, e.g.
			// Amount 5 gives "+ 5".
			set {
				m_points = value;
				if (m_points != null) {
					connector.licenceWrapper.SetActive(true);
					connector.licenceIcon.bundle = m_points.Item;
					connector.licencePoints.text = "+ " + m_points.Amount;
				} else {
					connector.licenceWrapper.SetActive(false);
				}
			}
		}

		public string title {
			set {
				connector.title.text = value;
			}
		}

		#endregion

		/// <summary>
		/// Null stats hide the stats panel; otherwise stat progresses are initialised before the
		/// primary stats are refreshed for the region.
		/// </summary>
		public void setWeaponStats(System.Collections.Generic.List<WeaponUpgrades.ProgressDescription> stats, Locations.Region region) {
			var weaponStats = connector.weaponStats.injectedInstance;
			if (stats == null) {
				connector.weaponStats.gameObject.SetActive(false);
			} else {
				var connectorPanelWeaponStats = weaponStats.GetComponent<ConnectorPanelWeaponStats>();
				connectorPanelWeaponStats.initializeStatProgresses();
				connectorPanelWeaponStats.refreshPrimaryStats(stats, null, region, true);
			}
		}


		public bool busy {
			get {
				return m_busy;
			}
		}

		#region User actions
		/// <summary>
		/// Only ITEM offers lead anywhere: SILVER maps to ITEM_SILVER and any other payment type to
		/// ITEM_GOLD. Nothing happens without a listenerOnCanBuy or when it returns false.
		/// </summary>
		private void offerBuyingTriggered(ViewBuyOffer offerView, ViewBuyOffer.EOfferType offerType, ViewBuyOffer.EPaymentType paymentType) {
			UserAction.EAction actionType;
			ShopItem item = null;

			if (offerType == ViewBuyOffer.EOfferType.ITEM) {
				item = m_singleItem;
				switch (paymentType) {
					case ViewBuyOffer.EPaymentType.SILVER:
						actionType = UserAction.EAction.ITEM_SILVER;
						break;
					default:
						actionType = UserAction.EAction.ITEM_GOLD;
						break;
				}

			} else {
				return;
			}

			var action = new UserAction {
				action = actionType,
				item_or_package = item
			};

			if (listenerOnCanBuy != null && listenerOnCanBuy(action)) {
				triggerBuying(offerView, action);
			}
		}

		/// <summary>
		/// The action is stored before BurnFinish is hooked so that allAnimationsFinished can read
		/// the bought item. Listeners get the purchase action right away, before the animation
		/// ends.
		/// </summary>
		private void triggerBuying(ViewBuyOffer offerView, UserAction userAction) {
			m_busy = true;
			m_userAction = userAction;
			AnimationsHelper.addAnimationStartCallback(offerView.animator, BURN_ANIMATION_END, allAnimationsFinished);
			offerView.animator.SetTrigger(BUY_ANIMATION_TRIGGER);
			if (listenerOnUserAction != null) {
				listenerOnUserAction(m_userAction);
			}
		}

		/// <summary>
		/// Runs when the BurnFinish state starts. It passes the bought item to the gun shop's lens
		/// animation, hides the offer buttons, reports ANIMATION_END and clears busy.
		/// </summary>
		private void allAnimationsFinished() {
			ViewGunShop.animationController.playLensAnimation = true;
			ViewGunShop.animationController.boughtItem = m_userAction.item_or_package;
			hideButtons();
			if (listenerOnUserAction != null) {
				listenerOnUserAction(new UserAction {
					action = UserAction.EAction.ANIMATION_END
				});
			}

			m_busy = false;
		}

		public void hideButtons() {
			offer.hideButtons();
		}

		/// <summary>
		/// ANIMATION_END actions carry no item.
		/// </summary>
		public class UserAction {
			public enum EAction {
				ITEM_SILVER,
				ITEM_GOLD,
				ANIMATION_END
			}

			public EAction action;
			public ShopItem item_or_package;
		}

		public override void dispose() {
			base.dispose();
		}

		public delegate void OnUserAction(UserAction action);
		public delegate bool OnCanBuy(UserAction action);
		#endregion
	}

}
