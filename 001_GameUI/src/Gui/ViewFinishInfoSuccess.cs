/*
 * Loads the success panel prefab and wraps each reward slot in a ViewPrizeSlot. When rewards is
 * assigned, the items are copied, sorted with PrizesSortHelper and placed into the slots in order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewFinishInfoSuccess : ViewBase<ViewConnectorFinishInfoSuccess>
	{
		private List<Items.ItemRef> m_rewards = new List<Items.ItemRef>();

		private ViewPrizeSlot[] m_prizesSlots;

		public ViewFinishInfoSuccess(string prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN, Transform parentTransform = null) : base(prefabPath, sortLayer, parentTransform)
		{
			int slotCount = this.connector.rewardsSlots.Length;
			this.m_prizesSlots = new ViewPrizeSlot[slotCount];
			for (int i = 0; i < slotCount; i++)
			{
				this.m_prizesSlots[i] = new ViewPrizeSlot(this.connector.rewardsSlots[i].injectedInstance.GetComponent<ViewConnectorPrizeSlot>());
			}
		}

		/// <summary>
		/// The setter copies the items into the internal list, so later changes to the caller's
		/// list do not show; the getter returns the internal list itself.
		/// </summary>
		public List<Items.ItemRef> rewards
		{
			get
			{
				return this.m_rewards;
			}
			set
			{
				this.m_rewards.Clear();
				this.m_rewards.AddRange(value);
				this.m_rewards.Sort(delegate(Items.ItemRef x, Items.ItemRef y)
				{
					return Items.PrizesSortHelper.compareItems(x, y);
				});
				this.setupRewards();
			}
		}

		private void setupRewards()
		{
			int slotCount = this.connector.rewardsSlots.Length;
			// Only as many rewards as there are slots are shown and the remaining slots are
			// hidden. Filled slots only get their item set; their visibility is left as it is.
			int filledCount = Mathf.Min(this.m_rewards.Count, slotCount);
			int i;
			for (i = 0; i < filledCount; i++)
			{
				this.m_prizesSlots[i].itemRef = this.m_rewards[i];
			}
			for (int j = i; j < slotCount; j++)
			{
				this.m_prizesSlots[j].visible = false;
			}
		}
	}
}
