/*
 * Shows a popup for buying one item, either singly or as a package, with silver or gold. start
 * looks up the item's ShopItem and picks the largest single-entry package the purchase limit
 * allows, then builds the view and listens for game events. The view calls canBuyItem and
 * onUserBuy; a buy sets three flags, and update closes the state only after a quit is scheduled,
 * the server has answered and the view reports ANIMATION_END.
 */
using UnityEngine;
using System.Collections.Generic;

namespace GameStates {
	public class StartParameterDisplayBuyShopItem : SimpleStateMachine.StartParameter {
		public Items.Item shopItem;
		public Locations.Region region;

		public string title;
		/// <summary>
		/// Given to the view with region through setWeaponStats.
		/// </summary>
		public List<WeaponUpgrades.ProgressDescription> primaryStats;
	}

	public class DisplayBuyShopItem : LetsHuntState
	{
		private Gui.ViewBuyPopup m_view;
		StartParameterDisplayBuyShopItem m_startParameter;

		Items.ShopItem m_shopItem;
		Items.ShopItem m_package;

		/// <summary>
		/// True from sending a buy until the server answer arrives.
		/// </summary>
		bool m_waitForResponse;
		/// <summary>
		/// True from sending a buy until the view reports ANIMATION_END; unhide also uses it to
		/// close the popup.
		/// </summary>
		bool m_waitForAnimation;
		bool m_scheduleQuit;

		public DisplayBuyShopItem()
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

			m_startParameter = parameter as StartParameterDisplayBuyShopItem;

			// Find ShopItem
			if (!Items.ShopItem.Dictionary.TryGetValue(m_startParameter.shopItem, out m_shopItem))
			{
				// With the server disabled, the item is put straight into the storehouse and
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
			// With limit 10 and 4 owned, 6 more may be bought; if more than the limit is owned
			// this goes negative and no package passes while the limit is on.
			int numItemsUserCanBuy = (int)m_shopItem.limit - ownedCount;
			for (int i = 0; i < packages.Count; ++i)
			{
				// Only packages holding exactly one entry are considered, and the largest amount
				// that fits wins: with 6 allowed and packages of 5 and 10, the 5 package is
				// chosen; with no limit, the 10 package.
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
			m_view = new Gui.ViewBuyPopup();
			m_view.listenerOnUserAction = onUserBuy;
			// canBuyItem checks the balance for the chosen action and may push other states.
			m_view.listenerOnCanBuy = canBuyItem;
			m_view.setWeaponStats(m_startParameter.primaryStats, m_startParameter.region);
			m_view.singleItem = m_shopItem;
			m_view.package = m_package;
			m_view.title = m_startParameter.title;
		}

		public override void update()
		{
			base.update();

			// Each condition alone keeps the popup open: a scheduled quit waits for both the
			// server answer and the end of the buy animation.
			if (m_scheduleQuit && !m_waitForResponse && !m_waitForAnimation)
			{
				popCurrentState();
			}
		}

		public delegate void OnBuyAnimationCallback();

		private void onUserBuy(Gui.ViewBuyPopup.UserAction action)
		{
			// The animation end only clears its flag; it does not start a purchase.
			if (action.action == Gui.ViewBuyPopup.UserAction.EAction.ANIMATION_END) {
				m_waitForAnimation = false;
				return;
			}

			Items.Item item = null;
			Items.Item special = null;

			switch (action.action)
			{
				case Gui.ViewBuyPopup.UserAction.EAction.ITEM_SILVER:
				{
					item = m_shopItem.Item;
					special = Items.Item.Special[Model.SpecialType.SILVER];
					break;
				}
				case Gui.ViewBuyPopup.UserAction.EAction.ITEM_GOLD:
				{
					item = m_shopItem.Item;
					special = Items.Item.Special[Model.SpecialType.GOLD];
					break;
				}
				case Gui.ViewBuyPopup.UserAction.EAction.PACKAGE_SILVER:
				{
					item = m_package.Item;
					special = Items.Item.Special[Model.SpecialType.SILVER];
					break;
				}
				case Gui.ViewBuyPopup.UserAction.EAction.PACKAGE_GOLD:
				{
					item = m_package.Item;
					special = Items.Item.Special[Model.SpecialType.GOLD];
					break;
				}
				default:
				{
					break;
				}
			}

			m_view.hideButtons();

			// All three flags are raised together, so update closes the state once the answer and
			// the animation are both done.
			m_waitForResponse = true;
			m_waitForAnimation = true;
			m_scheduleQuit = true;

			Network.AskQuery(new ClientConnection.MessageBuyItem(item, special, delegate(ClientConnection.PlayerResponse msg) {
				// The callback only ends the server wait; the exit itself happens in update.
				m_waitForResponse = false;
			}));
		}

		private bool canBuyItem(Gui.ViewBuyPopup.UserAction action)
		{
			// Make sure the player has enough coins
			switch (action.action) {
				case Gui.ViewBuyPopup.UserAction.EAction.ITEM_SILVER: {
					if (m_shopItem.Price(Model.SpecialType.SILVER).Amount > Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.SILVER))
					{
						onNotEnoughSilver();
						return false;
					}
					break;
				}
				case Gui.ViewBuyPopup.UserAction.EAction.ITEM_GOLD: {
					if (m_shopItem.Price(Model.SpecialType.GOLD).Amount > Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.GOLD))
					{
						// For a single item paid in gold the popup closes before
						// StateDisplayBuyGold is pushed; the package gold case below pushes
						// without closing.
						popCurrentState();
						pushState<StateDisplayBuyGold>();
						return false;
					}
					break;
				}
				case Gui.ViewBuyPopup.UserAction.EAction.PACKAGE_SILVER: {
					if (m_package.Price(Model.SpecialType.SILVER).Amount > Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.SILVER))
					{
						onNotEnoughSilver();
						return false;
					}
					break;
				}
				case Gui.ViewBuyPopup.UserAction.EAction.PACKAGE_GOLD: {
					if (m_package.Price(Model.SpecialType.GOLD).Amount > Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.GOLD))
					{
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
				// The first offer's game object is switched off together with the view, and back
				// on in unhide.
				m_view.connector.offers[0].gameObject.SetActive(false);
			}

			base.hide();
		}

		public override void unhide()
		{
			if (m_view != null)
			{
				m_view.visible = true;
				m_view.connector.offers[0].gameObject.SetActive(true);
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
					m_view.singleItem = m_shopItem;
					m_view.package = m_package;
				}
			}
		}
	}
}
