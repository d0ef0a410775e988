/*
 * Shows one equipment buff slot with its icon, an owned/limit count, a max marker, a tooltip and a
 * buy button; a buy click sends a BUY_BUFF action through onBuyBuff. Assigning buff rebuilds the
 * icon and button only when the buff changes, and it always refreshes the count. refresh can be
 * called again on its own after a purchase.
 */
using Items;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Gui
{
	public class ViewBuyBuff : ViewBase<ViewConnectorBuyBuff>
	{
		public ViewStartCommon.OnUserAction onBuyBuff;

		private EquipmentBuff m_buff;

		private ViewBuyButton m_buyButton;

		public EquipmentBuff buff
		{
			get
			{
				return this.m_buff;
			}
			set
			{
				// The reference check skips rebinding the icon and NamedUI name when the same buff
				// is assigned again.
				if (this.m_buff != value)
				{
					this.m_buff = value;
					this.rebuild();
				}
				this.refresh();
			}
		}

		public override bool visible
		{
			get
			{
				return base.visible;
			}
			set
			{
				base.visible = value;
				// Also toggles the connector's parent object, so the whole slot hides.
				connector.gameObject.transform.parent.gameObject.SetActive(value);
			}
		}

		public ViewBuyBuff(ViewConnectorBuyBuff vcbb) : base(vcbb)
		{
			connector.tooltip.createTooltip = createTooltip;
		}

		private void rebuild()
		{
			connector.icon.GetComponent<SpriteFromBundleLoader>().bundle = m_buff;
			// The button is built once, on the first rebuild, so later buff changes don't add more
			// click listeners.
			if (m_buyButton == null)
			{
				m_buyButton = new ViewBuyButton(connector.button.injectedInstance.GetComponent<ViewConnectorButton>());
				m_buyButton.addListener(onClick);
			}
			if (m_buff != null)
			{
				NamedUI namedUI = connector.gameObject.GetComponent<NamedUI>();
				if (namedUI == null)
				{
					namedUI = connector.gameObject.AddComponent<NamedUI>();
				}
				namedUI.customName = m_buff.Xmlid;
			}
		}

		public void refresh()
		{
			uint owned = ((m_buff != null) ? ((uint)Model.PlayerInfo.Get.ownedCount(m_buff)) : 0u);
			// With no buff, the count reads 0/10 and the button stays visible, since 0 < 10.
			uint limit = ((m_buff == null) ? 10u : Items.ShopItem.findByItem(m_buff).limit);
			setupAmount(owned, limit);
			if (m_buyButton != null)
			{
				m_buyButton.visible = owned < limit;
			}
		}

		private void setupAmount(uint ownedCount, uint limit)
		{
			connector.amount.text = ownedCount + "/" + limit;
			connector.amount.color = ColorsHelper.amountColor(ownedCount, limit);
			connector.max.gameObject.SetActive(ownedCount >= limit);
		}

		private void onClick()
		{
			if (onBuyBuff != null)
			{
				ViewStartCommon.UserAction obj = new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.BUY_BUFF)
				{
					buff = m_buff
				};
				onBuyBuff(obj);
			}
		}

		private ITooltip createTooltip()
		{
			return new ViewTooltipWithDescription(buff.Name, buff.Description, GuiUtils.SortLayer.TOOLTIP, true);
		}
	}
}
