/*
 * Builds a 90×90 tile for one received reward. decorateMe first lays a 90×90 background bitmap.
 * createChildren then places a 64×64 UGUI_DelayedIcon near the top and, pinned to the bottom, a
 * wrapping row that holds an amount label followed by a multiplier icon. The public fields expose
 * the icon, the amount label and the multiplier mark once createChildren has run.
 */
using UnityEngine;

namespace GameUI {
    public class UGUI_ReceivedReward : UGUI.UGUI_RelativeLayout {
        // Data Externs
        public UGUI_DelayedIcon m_icon;
        public UGUI.UGUI_HBox m_hbox_text;
        public UGUI.UGUI_Label m_label_amount;
        public UGUI.UGUI_Icon m_icon_x;

        public UGUI_ReceivedReward() {
            x = 100f;
            y = 100f;
            width = 90f;
            height = 90f;
        }

        override public void createChildren() {
            base.createChildren();
            decorateMe();
            // External Components
            m_icon = new UGUI_DelayedIcon();
            this.addChild(m_icon);
            m_icon.m_name = "m_icon";
            m_icon.width = 64f;
            m_icon.height = 64f;
            // The icon's top sits 3 px down, so it spans 3 to 67 of the 90 px height and leaves
            // about 23 px below for the text row.
            this.addRule(m_icon, new UGUI.UGUI_RelativeLayout.RuleDescription{
                h_rule = UGUI.UGUI_RelativeLayout.EPositioning.eCenter,
                v_rule = UGUI.UGUI_RelativeLayout.EPositioning.eTop,
                h_param = 0f,
                v_param = 3f
                });
            m_hbox_text = new UGUI.UGUI_HBox();
            this.addChild(m_hbox_text);
            m_hbox_text.m_name = "m_hbox_text";
            m_hbox_text.width_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_hbox_text.height_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_hbox_text.padding_left = 0f;
            m_hbox_text.padding_right = 0f;
            m_hbox_text.padding_top = 0f;
            m_hbox_text.padding_bottom = 0f;
            m_hbox_text.gaps = 3f;
            m_hbox_text.auto_layout = UGUI.UGUI_RelativeLayout.EPositioning.eCenter;
            // The row is bottom-centered with zero offset and wraps its contents, so it stays
            // centered as the amount text changes width.
            this.addRule(m_hbox_text, new UGUI.UGUI_RelativeLayout.RuleDescription{
                h_rule = UGUI.UGUI_RelativeLayout.EPositioning.eCenter,
                v_rule = UGUI.UGUI_RelativeLayout.EPositioning.eBottom,
                h_param = 0f,
                v_param = 0f
                });
            m_label_amount = new UGUI.UGUI_Label();
            this.m_hbox_text.addChild(m_label_amount);
            m_label_amount.m_name = "m_label_amount";
            m_label_amount.x = 100f;
            m_label_amount.y = 100f;
            m_label_amount.width_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_label_amount.height_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            // This is a fixed literal, not a localized lookup, drawn without shadow or outline at
            // size 18.
            m_label_amount.text = "2000";
            m_label_amount.text_horizontal_alignment = UGUI.UGUI_RelativeLayout.EPositioning.eCenter;
            m_label_amount.rich_text = false;
            m_label_amount.clip_text = false;
            m_label_amount.max_lines = 0;
            m_label_amount.font_name = "bebasneue";
            m_label_amount.font_size = 18;
            m_label_amount.font_style = FontStyle.Normal;
            m_label_amount.content_color = new Color32(255, 255, 255, 255);
            m_label_amount.show_text_shadow = false;
            m_label_amount.shadow_color = new Color32(0, 0, 0, 255);
            m_label_amount.shadow_offset = new Vector2(0f,0f);
            m_label_amount.show_text_outline = false;
            this.m_hbox_text.addWeight(m_label_amount, 1);
            m_icon_x = new UGUI.UGUI_Icon();
            this.m_hbox_text.addChild(m_icon_x);
            m_icon_x.m_name = "m_icon_x";
            m_icon_x.width_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_icon_x.height_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_icon_x.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/summary_new/summary_multiplier");
            m_icon_x.mode = UGUI.UGUI_Icon.EMode.eOriginal;
            // The multiplier icon gets weight 0 against the label's 1, and it keeps its texture's
            // original size through eOriginal.
            this.m_hbox_text.addWeight(m_icon_x, 0);
        }

        // Methods
        private void decorateMe() {
            // A single background bitmap placed absolutely at 0,0 with a 90×90 rectangle, the same
            // size the constructor gives the tile.
            addDisplayElement(new UGUI.UGUI_DisplayElementBitmap{
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_bg"),
                m_rectangle = new Rect(0f,0f,90f,90f),
                m_rule_h = UGUI.UGUI_RelativeLayout.EPositioning.eAbsolute,
                m_rule_v = UGUI.UGUI_RelativeLayout.EPositioning.eAbsolute
                }, false);
        }
    }
}
