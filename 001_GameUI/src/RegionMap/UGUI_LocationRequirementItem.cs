/*
 * Draws a 74 by 74 requirement tile for an item: a slot background, a centred item picture shown
 * through UGUI_DelayedIcon and a confirmation icon near one corner. createChildren adds the
 * background first, then the picture and the icon with their rules. Both public fields are null
 * until createChildren has run.
 */
using UnityEngine;
using GameUI;
using UGUI;
namespace RegionMap
{
    public class UGUI_LocationRequirementItem : UGUI_RelativeLayout
    {

        public UGUI_DelayedIcon m_icon_item;
        public UGUI_Icon m_icon_confirm;
        public UGUI_LocationRequirementItem()
            :base()
        {
            width = 74;
            height = 74;           
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();
            // No texture or path is given to the item picture here. eExpand mode with wrap sizing
            // lets its size follow whatever is set on it later.
            m_icon_item = new UGUI_DelayedIcon();
            addChild(m_icon_item);
            m_icon_item.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_item.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_item.mode = UGUI_Icon.EMode.eExpand;

            addRule(m_icon_item, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eCenter,
                h_param = 0,
                v_param = 0
            });

            m_icon_confirm = new UGUI_Icon();
            addChild(m_icon_confirm);
            m_icon_confirm.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_confirm.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_icon_confirm.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/region_info_requirement_ok");
            m_icon_confirm.mode = UGUI_Icon.EMode.eOriginal;

            // Same corner placement as on the friends tile: eRight on both axes, 2 pixels in.
            addRule(m_icon_confirm, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.eRight,
                v_rule = UGUI_Component.EPositioning.eRight,
                h_param = -2,
                v_param = -2
            });
        }

        private void decorateMe()
        {
            // Slot background cut from a 20 by 70 source with 4 pixel slices, stretched by
            // percentage to fill the tile.
            this.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/backpack/backpack_slot_small"),
                m_rectangle = new Rect(0f, 0f, 20, 70),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
                const_left = 4f,
                const_right = 4f,
                const_top = 4f,
                const_bottom = 4f,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = false,
                vertical_tiling = false
            });
        }

    }
}
