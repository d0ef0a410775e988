/*
 * Wraps one card from the gold pack layout to show an Items.SilverPack and to report clicks on its
 * buy button.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.UI;

namespace Gui
{
	public class ViewSilverPack : ViewBase<ViewConnectorGoldPack>
	{
		public class UserAction
		{
			public enum EAction
			{
				BUY_PACK
			}
			public EAction action;
			public Items.SilverPack silverPack;
		}
		public delegate void OnUserAction(UserAction action);

		private Items.SilverPack m_item;
		public OnUserAction onUserAction = null;


		public ViewSilverPack(ViewConnectorGoldPack readyConnector) : base(readyConnector)
		{
			connector.buyButton.onClick.AddListener(onClickBuy);
		}

		public override void dispose()
		{
			base.dispose();
		}

		public Items.SilverPack item
		{
			get { return m_item; }
			set
			{
				// Unlike ViewGoldPack.info this redraws on every assignment, even of the same
				// pack.
				m_item = value;

				bool promotionActive = m_item.percent != 0;

				connector.nonPromotionWrapper.SetActive(!promotionActive);
				connector.promotionWrapper.SetActive(promotionActive);
				connector.nonPromotionValue.text = m_item.silver.ToString();
				connector.promotionNewValue.text = m_item.silver.ToString();
				// The old value is hidden when oldPrice is zero.
				connector.promotionOldValue.gameObject.SetActive(m_item.oldPrice != 0);
				connector.promotionOldValue.text = m_item.oldPrice.ToString();
				connector.promotionText.text = Model.Common.GetText("silverpack.promotion.percent").Replace("{percent}", m_item.percent.ToString());
				connector.offerBest.SetActive(m_item.best);
				connector.offerPopular.SetActive(m_item.popular);

				Items.ShopItem shopItem;
				// The large price changes only when the pack has a shop entry with a gold price;
				// otherwise the text left from the previous pack or the prefab stays.
				if (Items.ShopItem.Dictionary.TryGetValue(m_item, out shopItem))
				{
					if(shopItem.Price(Model.SpecialType.GOLD) != null)
						connector.priceLarge.text = shopItem.Price(Model.SpecialType.GOLD).Amount.ToString();
				}

				for (int i = 0; i < connector.icons.Length; i++)
				{
					connector.icons[i].gameObject.SetActive((i + 1) == m_item.order);
				}
			}


		}

		void onClickBuy()
		{
			UserAction action = new UserAction();
			action.action = UserAction.EAction.BUY_PACK;
			action.silverPack = item;
			onUserAction(action);
			// The card rotation animation starts after the listener has handled the click.
			connector.cardRotate.SetTrigger("Rotate");
		}
	}
}
