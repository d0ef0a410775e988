/*
 * Adapts the generic item list to rewards: each entry is a UGUI_ViewRewardSlot, and after the base
 * builds its children the spacer and header are hidden, and entries are centred 5 units apart.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_RewardsList : ItemListGUI<Items.ItemRef>
    {
        private const int HEADER_HEIGHT = 38;

		private bool m_allowGoingToShop;

		public UGUI_RewardsList(UGUI_Component.EPositioning autoLayout)
			: base(autoLayout)
        {
            m_name = "UGUI_RewardsList";
        }

		protected override ItemListEntry<Items.ItemRef> CreateListEntry()
        {
            return new UGUI_ViewRewardSlot();
        }

		public override void createChildren()
		{
			base.createChildren();
			m_spacer.visible = false;
			m_header.visible = false;
			itemsGaps = 5;
			m_itemsBox.auto_layout = EPositioning.eCenter;
		}
    }
}
