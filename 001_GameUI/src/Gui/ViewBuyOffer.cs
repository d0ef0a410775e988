/*
 * Presents one purchase offer inside the buy popup. Setting item fills the icon path and the gold
 * and silver price buttons. A click on either button passes the offer type fixed at construction
 * and the payment type to listenerOnBuyOffer. The window gets shorter when there is no silver
 * option, and discount and oldPrice add a sale badge and an old gold price.
 */
using UnityEngine;
using UnityEngine.UI;
using Gui;

namespace Gui
{
	public class ViewBuyOffer : ViewBase<ViewConnectorBuyOffer> {

		/// <summary>
		/// Starts with no discount badge and no old price. It stores the window's initial size so
		/// later resizes are computed from it instead of stacking.
		/// </summary>
		public ViewBuyOffer (EOfferType offerType, ViewConnectorBuyOffer vcbo)
			: base(vcbo)
		{
			m_offerType = offerType;

			connector.silverButtonText.text = Model.Common.GetText("button.buy");
			connector.goldButtonText.text = Model.Common.GetText("button.buy");

			discount = 0;
			connector.goldButtonOldAmount.gameObject.SetActive(false);

			m_rectWindow = connector.transform as RectTransform;
			m_initialWindowSizeDelta = m_rectWindow.sizeDelta;

			connector.goldButton.onClick.AddListener(onGoldButtonClick);
			connector.silverButton.onClick.AddListener(onSilverButtonClick);
		}

		public enum EOfferType {ITEM, PACKAGE};
		public enum EPaymentType {GOLD, SILVER};

		private Vector2 m_initialWindowSizeDelta;
		private RectTransform m_rectWindow;

		public delegate void OnBuyOffer(ViewBuyOffer offerView, EOfferType offerType, EPaymentType paymentType);
		public OnBuyOffer listenerOnBuyOffer;
		private EOfferType m_offerType;

		private Items.ShopItem m_item;
		public Items.ShopItem item 
		{
			get { return m_item; }
			set
			{
				m_item = value;
				if (m_item != null)
				{
					var sf = connector.icon.GetComponent<SpriteFromBundleLoader>();
					sf.path = m_item.Item.getPathToMainIcon();

					// A missing price, or a price of 0, hides that payment button.
					if (m_item.Price(Model.SpecialType.GOLD) != null)
					{
						var priceAmount = m_item.Price(Model.SpecialType.GOLD).Amount;
						connector.goldButtonAmount.text = priceAmount.ToString();
						connector.goldButton.gameObject.SetActive(priceAmount > 0);
					}
					else
					{
						connector.goldButton.gameObject.SetActive(false);
					}

					if (m_item.Price(Model.SpecialType.SILVER) != null)
					{
						var priceAmount = m_item.Price(Model.SpecialType.SILVER).Amount;
						connector.silverButtonAmount.text = priceAmount.ToString();
						connector.silverButton.gameObject.SetActive(priceAmount > 0);
					}
					else
					{
						connector.silverButton.gameObject.SetActive(false);
					}
					// Height drops by 200 when silver is hidden, always measured from the stored
					// initial size, so setting item again never shrinks the window twice.
					m_rectWindow.sizeDelta = m_initialWindowSizeDelta - new Vector2(0, connector.silverButton.gameObject.activeSelf ? 0 : 200);
				}
			}
		}

		public string title 
		{
			set { connector.title.text = value; }
		}

		private void onGoldButtonClick()
		{
			triggerBuying(EPaymentType.GOLD);
		}

		private void onSilverButtonClick()
		{
			triggerBuying(EPaymentType.SILVER);
		}

		private void triggerBuying(EPaymentType paymentType)
		{
			if (listenerOnBuyOffer != null)
			{
				listenerOnBuyOffer(this, m_offerType, paymentType);
			}
		}

		public void hideButtons()
		{
			connector.goldButton.gameObject.SetActive(false);
			connector.silverButton.gameObject.SetActive(false);
		}

		public Animator animator
		{
			get { return  connector.animator; }
		}

		public int discount 
		{
			set
			{
				// Only negative values show the badge: -20 displays "-20", while 0 or any positive
				// value hides it.
				if (value < 0)
				{
					connector.discount.text = value.ToString();
					connector.discountBox.gameObject.SetActive(true);
				}
				else
				{
					connector.discountBox.gameObject.SetActive(false);
				}
			}
		}

		public string oldPrice
		{
			set
			{
				// Once shown, the old price stays visible; only the constructor hides it.
				connector.goldButtonOldAmount.text = value;
				connector.goldButtonOldAmount.gameObject.SetActive(true);
			}
		}
	}
}
