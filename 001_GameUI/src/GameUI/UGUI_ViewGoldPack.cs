/*
 * Displays one gold pack offer as a tile with a buy button. Property setters record values and
 * dirty flags, commitProperties copies them into the button and labels, and a click on the button
 * is forwarded as the pack id through m_onBuyGoldPack.
 */
namespace GameUI {
	public class UGUI_ViewGoldPack : UGUI_GoldPackNew {
		public string goldpackID;

		public UGUI_ViewGoldPack.OnClickGoldPack m_onBuyGoldPack;

		private string m_currency = "--";

		private bool m_dirtyCurrency;

		private uint m_premium;

		private uint m_premiumExtra;

		private bool m_dirtyPremium;

		private bool m_dirtyTags;

		private bool m_showPopular;

		private bool m_showBest;

		private uint m_promotionPercent;

		private string m_promotion = string.Empty;

		private bool m_dirtyPromotion;

		public string currency {
			get {
				return m_currency;
			}
			set {
				m_currency = value;
				m_dirtyCurrency = true;
				invalidateProperties();
			}
		}

		public uint premium {
			get {
				return m_premium;
			}
			set {
				// The premium and tag setters skip unchanged values, so repeated assignments do
				// not force a redraw; currency and promotion always mark dirty.
				if (m_premium != value) {
					m_premium = value;
					m_dirtyPremium = true;
					invalidateProperties();
				}
			}
		}

		public uint premiumExtra {
			get {
				return m_premiumExtra;
			}
			set {
				if (m_premiumExtra != value) {
					m_premiumExtra = value;
					m_dirtyPremium = true;
					invalidateProperties();
				}
			}
		}

		public bool showPopular {
			get {
				return m_showPopular;
			}
			set {
				if (m_showPopular != value) {
					m_showPopular = value;
					m_dirtyTags = true;
					invalidateProperties();
				}
			}
		}

		public bool showBest {
			get {
				return m_showBest;
			}
			set {
				if (m_showBest != value) {
					m_showBest = value;
					m_dirtyTags = true;
					invalidateProperties();
				}
			}
		}

		public string promotion {
			get {
				return m_promotion;
			}
			set {
				m_promotion = value;
				m_dirtyPromotion = true;
				invalidateProperties();
			}
		}

		public uint promotionPercent {
			get {
				return m_promotionPercent;
			}
			set {
				m_promotionPercent = value;
				m_dirtyPromotion = true;
				invalidateProperties();
			}
		}

		public override void createChildren() {
			base.createChildren();
			m_button_buy.addEventListener(UGUI.UGUI_Event.EType.eClick, new UGUI.UGUI_OnEvent(onClickBuy));
			// Applies the current tag flags directly once the labels exist, without waiting for
			// commitProperties.
			refreshTags();
		}

		private void onClickBuy(UGUI.UGUI_Event ev) {
			// Does nothing when nobody subscribed; the id sent is whatever goldpackID holds at
			// click time.
			if (m_onBuyGoldPack != null) {
				m_onBuyGoldPack(goldpackID);
			}
		}

		public override void commitProperties() {
			base.commitProperties();
			if (m_dirtyCurrency) {
				m_dirtyCurrency = false;
				m_button_buy.text = currency;
			}
			if (m_dirtyPremium) {
				m_dirtyPremium = false;
				// Shows the total with bonus and the base amount: premium 500 with premiumExtra
				// 100 gives 600 and 500, while an extra of 0 hides the base label.
				m_label_new_gold.text = (premium + premiumExtra).ToString();
				m_label_old_gold.text = premium.ToString();
				m_label_old_gold.visible = (premiumExtra != 0u);
			}
			if (m_dirtyTags) {
				m_dirtyTags = false;
				refreshTags();
			}
			if (m_dirtyPromotion) {
				m_dirtyPromotion = false;
				// The label is shown only for a non-empty promotion string, but its text always
				// comes from the localized template with {percent} replaced by promotionPercent.
				m_label_promotion.visible = !string.IsNullOrEmpty(promotion);
				m_label_promotion.text = Model.Common.GetText("goldpack.promotion.percent", null).Replace("{percent}", promotionPercent.ToString());
			}
		}

		private void refreshTags() {
			m_label_best_offer.visible = showBest;
			m_label_popular_offer.visible = showPopular;
		}

		public delegate void OnClickGoldPack(string goldpackID);
	}
}
