/*
 * Shows a popup for buying one weapon upgrade with silver or gold. start looks up the upgrade's
 * ShopItem, builds the view with stats, title and the upgrade's points, and listens for game
 * events. After the buy answer a region-state query is sent and, if the upgrade carries points, a
 * notification is added and a licence region event dispatched. update closes the state once a quit
 * is scheduled, the region reply has arrived and the view reports ANIMATION_END.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameStates {
	public class StartParameterDisplayBuyWeaponUpgrade : SimpleStateMachine.StartParameter {
		public Items.Item shopItem;
		public Locations.Region region;

		public string title;
		/// <summary>
		/// Given to the view with region through setWeaponStats.
		/// </summary>
		public List<WeaponUpgrades.ProgressDescription> primaryStats;
	}

	public class DisplayBuyWeaponUpgrade : LetsHuntState
	{
		private Gui.ViewBuyWeaponUpgrade m_view;
		StartParameterDisplayBuyWeaponUpgrade m_startParameter;

		Items.ShopItem m_shopItem;
		Items.ShopItem m_package;

		/// <summary>
		/// True from sending a buy until the region-state reply that follows the purchase arrives.
		/// </summary>
		bool m_waitForResponse;
		/// <summary>
		/// True from sending a buy until the view reports ANIMATION_END; unhide also uses it to
		/// close the popup.
		/// </summary>
		bool m_waitForAnimation;
		bool m_scheduleQuit;

		public DisplayBuyWeaponUpgrade()
		{
			background = Gui.EGuiBackground.FALLBACK;
			name = "buy_shop_item";
		}


		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start (parameter);

			m_waitForResponse = false;
			m_waitForAnimation = false;
			m_scheduleQuit = false;

			m_startParameter = parameter as StartParameterDisplayBuyWeaponUpgrade;

			// Find ShopItem
			if (!Items.ShopItem.Dictionary.TryGetValue(m_startParameter.shopItem, out m_shopItem))
			{
				// With the server disabled, the upgrade is put straight into the storehouse and
				// committed, and the state closes without any purchase.
				if (StartGame.Get.disableServer)
				{
					Model.PlayerInfo.Get.storehouse.m_storehouse.Add(new Items.ItemRef(m_startParameter.shopItem, 1));
					Model.PlayerInfo.Get.storehouse.commitItemsChange();
				}
				else
				{
					Log.Warning("Cannot buy " + m_startParameter.shopItem.Name + " as no ShopItem defined for it (no prices etc.)");
				}
				popCurrentState();

				return;
			}

			// Find package if available
			m_package = null;
			List<Items.ShopItem> packages = Items.ShopItem.findPackagesOf(m_shopItem.Item);
			int amountMax = 0;
			int ownedCount = Model.PlayerInfo.Get.storehouse.ownedCount(m_shopItem.Item);
			bool limitOn = (m_shopItem.limit != 0);
			int numItemsUserCanBuy = (int)m_shopItem.limit - ownedCount;
			for (int i = 0; i < packages.Count; ++i)
			{
				// Picks the single-entry package with the largest amount that fits the remaining
				// limit, by the same rule as DisplayBuyShopItem.
				if (packages[i].Item.Package.Count == 1 && packages[i].Item.Package[0].Amount > amountMax)
				{
					if (!limitOn || numItemsUserCanBuy >= packages[i].Item.Package[0].Amount)
					{
						m_package = packages[i];
						amountMax = packages[i].Item.Package[0].Amount;
					}
				}
			}

			createUI();

			Model.GameContext.Get.localGameEvents.addListener(onGameEvent);
		}

		private void createUI()
		{
			m_view = new Gui.ViewBuyWeaponUpgrade();
            m_view.listenerOnUserAction = onUserBuy;
            m_view.listenerOnCanBuy = canBuyItem;
            
            m_view.setWeaponStats(m_startParameter.primaryStats, m_startParameter.region);

            m_view.singleItem = m_shopItem;
			m_view.title = m_startParameter.title;
            // The direct cast throws InvalidCastException if the shop item's item is not an
            // Items.Upgrade.
            m_view.points = ((Items.Upgrade)m_shopItem.Item).points;
        }

		public override void update()
		{
			base.update();

			// Each condition alone keeps the popup open until the region reply and the animation
			// end have both arrived.
			if (m_scheduleQuit && !m_waitForResponse && !m_waitForAnimation)
			{
				popCurrentState();
			}
		}

		public delegate void OnBuyAnimationCallback();

		private void onUserBuy(Gui.ViewBuyWeaponUpgrade.UserAction action)
		{
			if (action.action == Gui.ViewBuyWeaponUpgrade.UserAction.EAction.ANIMATION_END) {
				m_waitForAnimation = false;
				return;
			}

			Items.Item itemToBuy = null;
			Items.Item special = null;

			switch (action.action)
			{
				case Gui.ViewBuyWeaponUpgrade.UserAction.EAction.ITEM_SILVER:
				{
					itemToBuy = m_shopItem.Item;
					special = Items.Item.Special[Model.SpecialType.SILVER];
					break;
				}
				case Gui.ViewBuyWeaponUpgrade.UserAction.EAction.ITEM_GOLD:
				{
					itemToBuy = m_shopItem.Item;
					special = Items.Item.Special[Model.SpecialType.GOLD];
					break;
				}
				default:
				{
					break;
				}
			}

			m_view.hideButtons();

			// All three flags are raised together, so update closes the state once both waits are
			// over.
			m_waitForResponse = true;
			m_waitForAnimation = true;
			m_scheduleQuit = true;

			Network.AskQuery(new ClientConnection.MessageBuyItem(itemToBuy, special, delegate(ClientConnection.PlayerResponse msg) {
				// Only the region-state reply ends the server wait, so the state closes after the
				// region data has been requested anew.
				Network.AskQuery(new ClientConnection.MessageRegionState(m_startParameter.region, delegate() {
					m_waitForResponse = false;
				}));

				Items.ItemRef pointsItem = (itemToBuy as Items.Upgrade).points;
				// An upgrade with points adds a notification for the licence item and amount, and
				// the region event is dispatched again.
				if(pointsItem != null) {
					Model.GameContext.Get.notificationManager.add(pointsItem.Item as Items.LicenceItem, pointsItem.Amount);
					Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_ChangeLicenceRegion(m_startParameter.region, false));
				}
			}));
		}

		private bool canBuyItem(Gui.ViewBuyWeaponUpgrade.UserAction action)
		{
			// Make sure the player has enough coins
			switch (action.action) {
				case Gui.ViewBuyWeaponUpgrade.UserAction.EAction.ITEM_SILVER: {
					if (m_shopItem.Price(Model.SpecialType.SILVER).Amount > Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.SILVER))
					{
						onNotEnoughSilver();
						return false;
					}
					break;
				}
				case Gui.ViewBuyWeaponUpgrade.UserAction.EAction.ITEM_GOLD: {
					if (m_shopItem.Price(Model.SpecialType.GOLD).Amount > Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.GOLD))
					{
						// For gold the popup closes before StateDisplayBuyGold is pushed; for
						// silver it closes through onNotEnoughSilver.
						popCurrentState();
						pushState<StateDisplayBuyGold>();
						return false;
					}
					break;
				}
				default: {
					break;
				}
			}
			return true;
		}

		public override void finish()
		{
			disposeUI();
			Model.GameContext.Get.localGameEvents.removeListener(onGameEvent);

			base.finish();
		}

		private void disposeUI()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
		}

		public override void hide()
		{
			if (m_view != null)
			{
				m_view.visible = false;
			}

			base.hide();
		}

		public override void unhide()
		{
			if (m_view != null)
			{
				m_view.visible = true;
			}

			base.unhide();

			// to close popup when quitting invasive state
			if (m_waitForAnimation) {
				popCurrentState();
			}
		}

		private void onNotEnoughSilver() {
			// Schedules the quit so the popup closes after the helper's missing-silver flow, once
			// nothing is pending.
			m_scheduleQuit = true;
			MissingSilverHelper.onNotEnoughSilver(m_startParameter.region, this);
		}

		protected override void onClickReturn()
		{
			// Wait for animation
			m_scheduleQuit = true;
		}

		private void onGameEvent(Model.GameEvent ev) {
			// to correctly update buttons while popup open
			if (ev is Model.GameEvent_OwnedItemsChanged) {
				// to prevent button from toggling back prematurely but still allow being updated when buying other obejct 
				if (!m_view.busy) {
					// Reassigning the item makes the view refresh its buttons while it is not
					// busy.
					m_view.singleItem = m_shopItem;
				}
			}
		}
	}
}
