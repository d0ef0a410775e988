/*
 * Specializes the generic item list for rewards. Every entry is a RewardGUI, and createChildren
 * styles the inherited header to 38 pixels high with size-16 text, sets 10-pixel gaps between
 * items and loads the header text under the "rewards" key.
 */
using Items;
using SimpleGraphics;
using UGUI;
using UnityEngine;

public class RewardListGUI : ItemListGUI<Items.ItemRef>
{
    private const float HEADER_HEIGHT = 38;
    public RewardListGUI(UGUI_Component.EPositioning autoLayout) : base(autoLayout)
    {

        m_name = "RewardListGUI";
    }

    protected override ItemListEntry<Items.ItemRef> CreateListEntry()
    {
        // Called by the base list each time it needs a new entry. Each call returns a fresh
        // RewardGUI.
        return new RewardGUI();
    }

    public override void createChildren()
    {
        base.createChildren();

        m_header.height = HEADER_HEIGHT;
        m_header.padding_left = 2;
        m_header.font_size = 16;
        itemsGaps = 10;

        headerText = Model.Common.GetText("rewards");
    }

    bool m_allowGoingToShop = false;
}
