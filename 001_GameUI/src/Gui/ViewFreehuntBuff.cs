/*
 * Shows one selectable buff with its owned/limit count, max panel, tooltip, bait name and buy
 * button. A background click only reports the selection through onChangeBuff. A buy click first
 * reports the selection, then sends a BUY_BUFF action through onUserAction. Assigning buff sets
 * the icon loader and refreshes the display.
 */
using Items;
using Model;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewFreehuntBuff : ViewBase<ViewConnectorFreehuntBuff>, IViewFreehuntBuff
	{
		public ViewStartCommon.OnUserAction onUserAction;

		public System.Action<IViewFreehuntBuff> onChangeBuff;

		public ViewBuyButton button;

		private FreeHuntBuff m_buff;

		public FreeHuntBuff buff
		{
			get
			{
				return m_buff;
			}
			set
			{
				m_buff = value;
				connector.icon.bundle = m_buff;
				refresh();
			}
		}

		public ViewFreehuntBuff(Transform parent)
			: base("GUI/StartQuest/FreehuntBuff", GuiUtils.SortLayer.MAIN, parent)
		{
			// Placing the view after its siblings makes entries appear in creation order.
			view.transform.SetAsLastSibling();
			button = new ViewBuyButton(connector.button.injectedInstance);
			button.addListener(onClick);
			connector.bgButton.onClick.AddListener(onClickBg);
		}

		public FreeHuntBuff getBuff()
		{
			return buff;
		}

		private void onClick()
		{
			if (onChangeBuff != null)
			{
				onChangeBuff(this);
			}
			if (onUserAction != null)
			{
				ViewStartCommon.UserAction obj = new ViewStartCommon.UserAction(ViewStartCommon.UserAction.EAction.BUY_BUFF)
				{
					buff = buff
				};
				onUserAction(obj);
			}
		}

		private void onClickBg()
		{
			if (onChangeBuff != null)
			{
				onChangeBuff(this);
			}
		}

		public void refresh()
		{
			uint owned = ((m_buff == null) ? 0u : ((uint)PlayerInfo.Get.ownedCount(m_buff)));
			// With no buff the limit is 10; otherwise it comes from the buff's shop entry.
			uint limit = ((m_buff == null) ? 10u : ShopItem.findByItem(m_buff).limit);
			connector.amount.text = owned + "/" + limit;
			connector.amount.color = ColorsHelper.amountColor(owned, limit);
			bool showButton = !(owned >= limit);
			// The button hides at or above the limit, but the max panel needs an exact match, so
			// owned 12 with limit 10 shows neither.
			bool showMaxPanel = owned == limit;
			connector.button.gameObject.SetActive(showButton);
			connector.maxPanel.gameObject.SetActive(showMaxPanel);
			connector.tooltip.createTooltip = createFHBuffTooltip(m_buff.Xmlid + ".name");
			// The bait name comes from the representative of the first affected species, so
			// affectedSpecies needs at least one entry.
			connector.baitName.text = Common.GetText(m_buff.affectedSpecies[0].findRepresentative().Species.Xmlid + ".name");
		}

		private TooltipOwner.CreateTooltip createFHBuffTooltip(string tooltipName)
		{
			return () => new ViewSimpleTooltip(Common.GetText(tooltipName));
		}
	}
}
