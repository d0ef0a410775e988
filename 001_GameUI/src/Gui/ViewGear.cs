/*
 * Fills a fixed set of buff slots with every EquipmentBuff in Item.Dictionary, sorted by order,
 * and hides the slots left over. Each slot sends its buy clicks to the onBuyBuff handler given to
 * the constructor. refreshOwnedCount re-reads the counts for every slot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Items;

namespace Gui
{
	public class ViewGear : ViewBase<ViewConnectorGear>
	{
		public ViewStartCommon.OnUserAction onBuyBuff;

		private ViewBuyBuff[] buffs;

		public ViewGear(ViewConnectorGear vcg, ViewStartCommon.OnUserAction onBuyBuff)
			: base(vcg)
		{
			this.onBuyBuff = onBuyBuff;
			buffs = new ViewBuyBuff[connector.buffs.Length];
			for (int i = 0; i < connector.buffs.Length; i++)
			{
				buffs[i] = new ViewBuyBuff(connector.buffs[i].injectedInstance.GetComponent<ViewConnectorBuyBuff>());
				buffs[i].onBuyBuff = onBuyBuff;
			}
			setupBuffs();
		}

		public void setupBuffs()
		{
			List<EquipmentBuff> list = new List<EquipmentBuff>();
			foreach (Item value in Item.Dictionary.Values)
			{
				if (value is EquipmentBuff)
				{
					list.Add(value as EquipmentBuff);
				}
			}
			// Sorts ascending by order: a negative difference puts x before y.
			list.Sort((EquipmentBuff x, EquipmentBuff y) => (int)(x.order - y.order));
			int slot = 0;
			foreach (EquipmentBuff item in list)
			{
				buffs[slot].buff = item;
				buffs[slot].visible = true;
				// Stops once every slot has been filled; any further buffs are not shown.
				if (++slot == buffs.Length)
				{
					break;
				}
			}
			// Hides the slots left after the buffs run out; for example, two buffs in five slots
			// hide slots 2 to 4.
			for (; slot < buffs.Length; slot++)
			{
				buffs[slot].visible = false;
			}
		}

		public void refreshOwnedCount()
		{
			foreach (ViewBuyBuff viewBuyBuff in buffs)
			{
				viewBuyBuff.refresh();
			}
		}
	}
}
