/*
 * Builds a small gear-buff badge: a 47 by 66 layout with a framed background, a 43 by 43 delayed
 * icon near the top and a localized caption near the bottom. The constructor only names and sizes
 * the layout. createChildren must run afterwards: it adds the background through decorateMe, then
 * creates the icon and label and places each with a layout rule. The icon and label are kept in
 * public fields, where other code can reach them.
 */
using UnityEngine;
using UGUI;

namespace GameUI {
    public class UGUI_GearFreeHuntBuff : UGUI_RelativeLayout {

        public UGUI_GearFreeHuntBuff() {
            //this --> *m_main_wrapper*
            m_name = "m_main_wrapper";

            width = 47f;
            height = 66f;
        }

        public override void createChildren() {
            base.createChildren();

            // Puts the framed background on this layout itself, not on a child, before the icon
            // and label are created.
            decorateMe();

            m_freeHuntBuffIcon = new UGUI_DelayedIcon();
            this.addChild(m_freeHuntBuffIcon);

            //m_freeHuntBuffIcon --> *m_freeHuntBuffIcon*
            m_freeHuntBuffIcon.m_name = "m_freeHuntBuffIcon";
            m_freeHuntBuffIcon.width = 43f;
            m_freeHuntBuffIcon.height = 43f;

            // Uses the same frame texture as the background with the same 5-unit insets on every
            // side, but with a 43 by 43 rectangle in wrap mode where the background uses
            // percentage mode.
            m_freeHuntBuffIcon.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap {
                    m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/buff_bg_white_frame"), m_rectangle = new Rect(0f, 0f, 43f, 43f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = ESizeMode.eWrap, m_height_mode = ESizeMode.eWrap, horizontal_tiling = false, vertical_tiling = false
            }, false);

            // Centers the icon horizontally and anchors it to the top with a vertical parameter of
            // 20.
            addRule(m_freeHuntBuffIcon, new RuleDescription() {
                h_rule = EPositioning.eCenter,
                v_rule = EPositioning.eTop,
                h_param = 0f,
                v_param = 20f
            });

            //m_label --> *m_label*
            m_label = new UGUI_Label();
            this.addChild(m_label);
            m_label.m_name = "m_label";
            // Only the label gets an explicit z order; the icon keeps whatever the base class
            // gives it.
            m_label.zet_order = 5;
            // The caption comes from Common.GetText under the key gear.buffs, so its wording is
            // not fixed in this class.
            m_label.text = Model.Common.GetText("gear.buffs", null);
            m_label.text_horizontal_alignment = EPositioning.eCenter;
            m_label.rich_text = false;
            m_label.font_name = "bebasneue";
            m_label.font_size = 14;
            m_label.font_style = FontStyle.Normal;
            m_label.content_color = new Color32(255, 255, 255, 255);
            m_label.show_text_shadow = false;
            m_label.shadow_color = new Color32(0, 0, 0, 255);
            m_label.shadow_offset = new Vector2(0f, 0f);
            m_label.show_text_outline = false;
            // Anchored to the bottom with a vertical parameter of -40, opposite in sign to the
            // icon's top parameter of 20.
            addRule(m_label, new RuleDescription() {
                h_rule = EPositioning.eCenter,
                v_rule = EPositioning.eBottom,
                h_param = 0f,
                v_param = -40f
            });
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////

        private void decorateMe() {
            //'bg' --> *m_main_wrapper*/bg

            this.addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap {
                    m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/buff_bg_white_frame"), m_rectangle = new Rect(0f, 0f, 66f, 66f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute, const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false
            }, false);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////
        public UGUI_DelayedIcon m_freeHuntBuffIcon;
        public UGUI_Label m_label;

    }
}
