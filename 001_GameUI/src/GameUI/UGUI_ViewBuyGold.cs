/*
 * Shows a gold shop window. A caller assigns goldPacks and the promotion fields, and each setter
 * only records the value, raises a dirty flag and calls invalidateProperties. commitProperties
 * then rebuilds the pack tiles, or switches the bottom strip between the thank-you labels and the
 * promotion clock. The countdown is derived from the seconds value and the realtimeSinceStartup
 * moment it was set, and an enter-frame listener on the clock redraws it. Buy clicks from the
 * tiles and close requests reach the caller as UserAction objects through m_onUserAction.
 */
namespace GameUI {
	public class UGUI_ViewBuyGold : UGUI_WindowBuyGold {
		public UGUI_ViewBuyGold.OnUserAction m_onUserAction;

		private bool m_dirtyGoldPacks;

		private float m_promotionSecondsLeft;

		private float m_promotionRefreshTime;

		private bool m_activePromotion;

		private bool m_dirtyPromotion;

		/// <summary>
		/// One list instance is kept for the view's life; the goldPacks setter refills it rather
		/// than replacing it.
		/// </summary>
		private System.Collections.Generic.List<UGUI_ViewBuyGold.GoldPack> m_goldPacks = new System.Collections.Generic.List<UGUI_ViewBuyGold.GoldPack>();

		public System.Collections.Generic.List<UGUI_ViewBuyGold.GoldPack> goldPacks {
			get {
				return m_goldPacks;
			}
			// Copies the given packs into the internal list, so later changes to the caller's list
			// are not seen; the tiles are rebuilt only in the next commitProperties.
			set {
				m_goldPacks.Clear();
				m_goldPacks.AddRange(value);
				m_dirtyGoldPacks = true;
				invalidateProperties();
			}
		}

		public float promotionSecondsLeft {
			get {
				return m_promotionSecondsLeft;
			}
			// Stores the remaining seconds together with the current real time, so
			// getPromotionSecondsLeft can count down from this moment; the getter returns the
			// value as set, not what is left now.
			set {
				m_promotionSecondsLeft = value;
				m_promotionRefreshTime = UnityEngine.Time.realtimeSinceStartup;
				m_dirtyPromotion = true;
				invalidateProperties();
			}
		}

		public bool activePromotion {
			get {
				return m_activePromotion;
			}
			set {
				m_activePromotion = value;
				m_dirtyPromotion = true;
				invalidateProperties();
			}
		}

		/// <summary>
		/// Remaining seconds at real time t, floored at zero: set to 120 at t=10, it returns 90 at
		/// t=40 and 0 at t=200.
		/// </summary>
		private float getPromotionSecondsLeft(float t) {
			return UnityEngine.Mathf.Max(0f, promotionSecondsLeft - (t - m_promotionRefreshTime));
		}

		public override void createChildren() {
			base.createChildren();
			// Registers the per-frame countdown, and onRefreshClock(null) fills the clock labels
			// at once rather than waiting for the first frame event.
			m_promotion_clock.addEventListener(UGUI.UGUI_Event.EType.eEnterFrame, new UGUI.UGUI_OnEvent(onRefreshClock));
			m_promotion_clock.visible = (activePromotion && (getPromotionSecondsLeft(UnityEngine.Time.realtimeSinceStartup) > 0f));
			onRefreshClock(null);
		}

		public override void commitProperties() {
			base.commitProperties();
			if (m_dirtyGoldPacks) {
				m_dirtyGoldPacks = false;
				rebuildGoldPacks();
			}
			if (m_dirtyPromotion) {
				m_dirtyPromotion = false;
				// The promotion counts as over when it is inactive or its time has run out; over
				// shows the thank-you labels, otherwise the clock. The per-frame refresh only
				// changes the clock's visibility, so the labels change only here.
				bool promotionOver = !activePromotion || (getPromotionSecondsLeft(UnityEngine.Time.realtimeSinceStartup) <= 0f);
				m_label_thanks_description.visible = promotionOver;
				m_label_thanks_title.visible = promotionOver;
				m_promotion_clock.visible = !promotionOver;
			}
		}

		/// <summary>
		/// Discards every existing tile and builds one UGUI_ViewGoldPack per entry in list order,
		/// subscribing onClickBuy to each; the icon is looked up by resourcesIcon through the
		/// texture manager after the tile is added.
		/// </summary>
		private void rebuildGoldPacks() {
			m_hbox_goldpacks.clearChildren();
			for (int i = 0; i < goldPacks.Count; i++) {
				UGUI_ViewGoldPack uGUI_ViewGoldPack = new UGUI_ViewGoldPack();
				uGUI_ViewGoldPack.goldpackID = goldPacks[i].id;
				uGUI_ViewGoldPack.currency = goldPacks[i].currency;
				uGUI_ViewGoldPack.premium = goldPacks[i].premium;
				uGUI_ViewGoldPack.premiumExtra = goldPacks[i].premiumExtra;
				uGUI_ViewGoldPack.promotionPercent = goldPacks[i].promotionPercent;
				uGUI_ViewGoldPack.promotion = goldPacks[i].promotion;
				uGUI_ViewGoldPack.showPopular = goldPacks[i].showPopularTag;
				uGUI_ViewGoldPack.showBest = goldPacks[i].showBestTag;
				m_hbox_goldpacks.addChild(uGUI_ViewGoldPack);
				uGUI_ViewGoldPack.m_icon_item.icon_data = findGoldPackIcon(goldPacks[i].resourcesIcon);
				uGUI_ViewGoldPack.m_onBuyGoldPack += onClickBuy;
			}
		}

		private SimpleGraphics.IconData findGoldPackIcon(string icon) {
			return UGUI_Manager.instance.m_textures_manager.get(icon);
		}

		/// <summary>
		/// Turns a tile's pack id into a BUY_PACK action; nothing happens when no listener is set.
		/// </summary>
		private void onClickBuy(string goldpackID) {
			if (m_onUserAction != null) {
				UGUI_ViewBuyGold.OnUserAction onUserAction = m_onUserAction;
				UGUI_ViewBuyGold.UserAction userAction = new UGUI_ViewBuyGold.UserAction();
				userAction.action = UGUI_ViewBuyGold.UserAction.EAction.BUY_PACK;
				userAction.goldPackID = goldpackID;
				onUserAction(userAction);
			}
		}

		/// <summary>
		/// Sends a CLOSE action, with goldPackID left null.
		/// </summary>
		private void onClickClose(UGUI.UGUI_Event ev) {
			if (m_onUserAction != null) {
				m_onUserAction(new UGUI_ViewBuyGold.UserAction {
					action = UGUI_ViewBuyGold.UserAction.EAction.CLOSE
				});
			}
		}

		/// <summary>
		/// Hides the clock once time is up and writes the time as number and unit label pairs, with
		/// days, hours or minutes as the leading unit depending on which is the largest nonzero
		/// one.
		/// </summary>
		private void onRefreshClock(UGUI.UGUI_Event ugui_event) {
			float promotionSecondsLeft_ = getPromotionSecondsLeft(UnityEngine.Time.realtimeSinceStartup);
			m_promotion_clock.visible = (activePromotion && (promotionSecondsLeft_ > 0f));
			System.TimeSpan timeSpan = System.TimeSpan.FromSeconds((double)promotionSecondsLeft_);
			// Example: 93784 seconds is 1 day 2 hours 3 minutes 4 seconds, so the labels read 1,
			// days, 2, hours, 3, minutes, and the seconds are dropped.
			if (timeSpan.Days > 0) {
				m_promotion_clock.m_label_clock_1.text = timeSpan.Days.ToString();
				m_promotion_clock.m_label_clock_2.text = Model.Common.GetText("time.days", null);
				m_promotion_clock.m_label_clock_3.text = timeSpan.Hours.ToString();
				m_promotion_clock.m_label_clock_4.text = Model.Common.GetText("time.hours", null);
				m_promotion_clock.m_label_clock_5.text = timeSpan.Minutes.ToString();
				m_promotion_clock.m_label_clock_6.text = Model.Common.GetText("time.minutes", null);
				m_promotion_clock.m_label_clock_5.visible = true;
				m_promotion_clock.m_label_clock_6.visible = true;
			} else if (timeSpan.Hours > 0) {
				m_promotion_clock.m_label_clock_1.text = timeSpan.Hours.ToString();
				m_promotion_clock.m_label_clock_2.text = Model.Common.GetText("time.hours", null);
				m_promotion_clock.m_label_clock_3.text = timeSpan.Minutes.ToString("00");
				m_promotion_clock.m_label_clock_4.text = Model.Common.GetText("time.minutes", null);
				m_promotion_clock.m_label_clock_5.text = timeSpan.Seconds.ToString();
				m_promotion_clock.m_label_clock_6.text = Model.Common.GetText("time.seconds", null);
				m_promotion_clock.m_label_clock_5.visible = true;
				m_promotion_clock.m_label_clock_6.visible = true;
			} else {
				m_promotion_clock.m_label_clock_1.text = timeSpan.Minutes.ToString("00");
				m_promotion_clock.m_label_clock_2.text = Model.Common.GetText("time.minutes", null);
				m_promotion_clock.m_label_clock_3.text = timeSpan.Seconds.ToString("00");
				m_promotion_clock.m_label_clock_4.text = Model.Common.GetText("time.seconds", null);
				m_promotion_clock.m_label_clock_5.visible = false;
				m_promotion_clock.m_label_clock_6.visible = false;
			}
		}

		public UGUI_ViewBuyGold() {
		}

		/// <summary>
		/// Message passed to m_onUserAction; goldPackID is filled only for BUY_PACK.
		/// </summary>
		public class UserAction {
			public UGUI_ViewBuyGold.UserAction.EAction action;

			public string goldPackID;

			public enum EAction {
				BUY_PACK = 0,
				CLOSE = 1
			}
		}

		/// <summary>
		/// Input record for one tile; rebuildGoldPacks copies its id, price string, premium
		/// amounts, promotion values and tags into a UGUI_ViewGoldPack and resolves resourcesIcon
		/// to an icon.
		/// </summary>
		public class GoldPack {
			public uint premium;

			public uint premiumExtra;

			public string currency;

			public string promotion;

			public uint promotionPercent;

			public float promotionSecondsLeft;

			public bool showPopularTag;

			public bool showBestTag;

			public string id;

			public uint order;

			public string resourcesIcon;

			public string icon;
		}

		public delegate void OnUserAction(UGUI_ViewBuyGold.UserAction action);
	}
}
