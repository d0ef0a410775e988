/*
 * Draws a 74 by 74 requirement tile for friends. Its decorations are a slot background and a
 * default avatar bitmap; on top of them sit a centred count label and a confirmation icon near one
 * corner. createChildren adds the decorations first, then the label and the icon, each placed by a
 * RuleDescription. Both public fields are null until createChildren has run.
 */
using UnityEngine;
using GameUI;
using UGUI;
namespace RegionMap
{
    public class UGUI_LocationRequirementFriends : UGUI_RelativeLayout
    {


        public UGUI_Label m_label_friends;
        public UGUI_Icon m_icon_confirm;
        public UGUI_LocationRequirementFriends()
            :base()
        {
            width = 74;
            height = 74;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            m_label_friends = new UGUI_Label();
            addChild(m_label_friends);
            // Wrap sizing lets the label fit whatever count it holds, and the centring rule below
            // keeps it in the middle.
            m_label_friends.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_friends.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_friends.text = "5";
            m_label_friends.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_friends.font_name = "Arial_Bold";
            m_label_friends.font_size = 26;
            m_label_friends.font_style = FontStyle.Normal;
            // 255 / 255f is 1f, so this is opaque white text. The shadow is opaque black, offset
            // one pixel down.
            m_label_friends.content_color = new Color(255/(float)(255), 255/(float)(255), 255/(float)(255), 255/(float)(255));
            m_label_friends.show_text_shadow = true;
            m_label_friends.shadow_color = new Color(0/(float)(255), 0/(float)(255), 0/(float)(255), 255/(float)(255));
            m_label_friends.shadow_offset = new Vector2(0, 1);
            m_label_friends.show_text_outline = false;

            addRule(m_label_friends, new RuleDescription()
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
            // The confirmation texture is shown at its original size, and wrap sizing takes that
            // size.
            m_icon_confirm.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/region_info_requirement_ok");
            m_icon_confirm.mode = UGUI_Icon.EMode.eOriginal;

            // eRight on both axes with -2 offsets places the icon 2 pixels in from that corner.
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
            // percentage to the 74 pixel tile. The item tile uses the same background.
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

            // The 54 by 54 default avatar is centred in the 74 pixel tile, leaving (74 - 54) / 2 =
            // 10 pixels on each side.
            this.addDisplayElement(new UGUI_DisplayElementBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/player_noavatar"),
                m_rectangle = new Rect(0, 0, 54, 54),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter
            });

        }

    }
}
