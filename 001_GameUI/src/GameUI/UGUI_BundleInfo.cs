/*
 * A fixed 500 by 30 row that shows one bundle's download status: a stretched background image and
 * four white 14-point Arial labels for state, name, size and speed. The labels start with
 * placeholder text and are public so other code can set their text. They exist only after
 * createChildren has run, and the background is added before them.
 */
using UGUI;
using UnityEngine;
using UnityEngine.UI;

namespace GameUI
{
    public class UGUI_BundleInfo : UGUI_RelativeLayout
    {
        /// <summary>
        /// Only 3-pixel side padding and no vertical padding, so the labels can use the full
        /// 30-pixel height.
        /// </summary>
        public UGUI_BundleInfo()
        {
            width = 500;
            height = 30;

            padding_left = 3;
            padding_right = 3;
            padding_top = 0;
            padding_bottom = 0;
        }

        /// <summary>
        /// Null until createChildren runs, so callers must not write to them before the row is
        /// built.
        /// </summary>
        public UGUI_Label m_label_state = null;
        public UGUI_Label m_label_name = null;
        public UGUI_Label m_label_size = null;
        public UGUI_Label m_label_speed = null;

        public override void createChildren()
        {
            base.createChildren();

            decorateMe();

            // All four labels share the same styling: wrapped size, centred text, and no rich
            // text, shadow or outline. Only the text and the layout rule differ between them.
            m_label_state = new UGUI_Label();
            addChild(m_label_state);
            m_label_state.x = 100;
            m_label_state.y = 100;
            m_label_state.width_mode = ESizeMode.eWrap;
            m_label_state.height_mode = ESizeMode.eWrap;
            m_label_state.text = "WAIT";
            m_label_state.text_horizontal_alignment = EPositioning.eCenter;
            m_label_state.rich_text = false;
            m_label_state.font_name = "arial";
            m_label_state.font_size = 14;
            m_label_state.font_style = FontStyle.Normal;
            m_label_state.content_color = new Color32(255, 255, 255, 255);
            m_label_state.show_text_shadow = false;
            m_label_state.shadow_color = new Color32(0, 0, 0, 255);
            m_label_state.shadow_offset = new Vector2(0, 0);
            m_label_state.show_text_outline = false;
            // The state label is anchored at horizontal offset 0 and centred vertically. The name
            // label uses the same anchor with offset 60.
            this.addRule(m_label_state, new RuleDescription { h_rule = EPositioning.eTop, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0 });

            m_label_name = new UGUI_Label();
            addChild(m_label_name);
            m_label_name.x = 100;
            m_label_name.y = 100;
            m_label_name.width_mode = ESizeMode.eWrap;
            m_label_name.height_mode = ESizeMode.eWrap;
            m_label_name.text = "bundle name";
            m_label_name.text_horizontal_alignment = EPositioning.eCenter;
            m_label_name.rich_text = false;
            m_label_name.font_name = "arial";
            m_label_name.font_size = 14;
            m_label_name.font_style = FontStyle.Normal;
            m_label_name.content_color = new Color32(255, 255, 255, 255);
            m_label_name.show_text_shadow = false;
            m_label_name.shadow_color = new Color32(0, 0, 0, 255);
            m_label_name.shadow_offset = new Vector2(0, 0);
            m_label_name.show_text_outline = false;
            this.addRule(m_label_name, new RuleDescription { h_rule = EPositioning.eTop, v_rule = EPositioning.eCenter, h_param = 60, v_param = 0 });

            m_label_size = new UGUI_Label();
            addChild(m_label_size);
            m_label_size.x = 100;
            m_label_size.y = 100;
            m_label_size.width_mode = ESizeMode.eWrap;
            m_label_size.height_mode = ESizeMode.eWrap;
            // Placeholder showing the expected 'received/total kB' format. The speed label below
            // uses a 'kB/s' placeholder in the same way.
            m_label_size.text = "9999/10000 kB";
            m_label_size.text_horizontal_alignment = EPositioning.eCenter;
            m_label_size.rich_text = false;
            m_label_size.font_name = "arial";
            m_label_size.font_size = 14;
            m_label_size.font_style = FontStyle.Normal;
            m_label_size.content_color = new Color32(255, 255, 255, 255);
            m_label_size.show_text_shadow = false;
            m_label_size.shadow_color = new Color32(0, 0, 0, 255);
            m_label_size.shadow_offset = new Vector2(0, 0);
            m_label_size.show_text_outline = false;
            // Size and speed both anchor to the right edge: speed at offset 0 and size at offset
            // -70.
            this.addRule(m_label_size, new RuleDescription { h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = -70, v_param = 0 });

            m_label_speed = new UGUI_Label();
            addChild(m_label_speed);
            m_label_speed.x = 100;
            m_label_speed.y = 100;
            m_label_speed.width_mode = ESizeMode.eWrap;
            m_label_speed.height_mode = ESizeMode.eWrap;
            m_label_speed.text = "256kB/s";
            m_label_speed.text_horizontal_alignment = EPositioning.eCenter;
            m_label_speed.rich_text = false;
            m_label_speed.font_name = "arial";
            m_label_speed.font_size = 14;
            m_label_speed.font_style = FontStyle.Normal;
            m_label_speed.content_color = new Color32(255, 255, 255, 255);
            m_label_speed.show_text_shadow = false;
            m_label_speed.shadow_color = new Color32(0, 0, 0, 255);
            m_label_speed.shadow_offset = new Vector2(0, 0);
            m_label_speed.show_text_outline = false;
            this.addRule(m_label_speed, new RuleDescription { h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0 });

        }

        /// <summary>
        /// Builds a nine-slice background from the active_quest_bg texture: a 32 by 60 source
        /// rectangle with 3-pixel fixed borders, sized by percentage and not tiled, so the borders
        /// keep their size while the middle stretches.
        /// </summary>
        private void decorateMe()
        {
            UGUI_DisplayElement3x3Bitmap new_decoration = new UGUI_DisplayElement3x3Bitmap
            {
                m_state = "",
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/active_quest_bg"),
                m_rectangle = new Rect(0, 0, 32, 60),
                m_rule_h = EPositioning.eCenter,
                m_rule_v = EPositioning.eCenter,

                const_left = 3,
                const_right = 3,
                const_top = 3,
                const_bottom = 3,

                m_width_mode = ESizeMode.ePercentage,
                m_height_mode = ESizeMode.ePercentage,
                horizontal_tiling = false,
                vertical_tiling = false
            };
            this.addDisplayElement(new_decoration, false);
        }
    }
}
