/*
 * Builds a fixed-height tile with a stretched framed background, a localized title label and a
 * larger counter label. The constructor sets the sizing and padding. createChildren lets the base
 * layout build first, adds the background, then creates both labels and pins only the counter to
 * the bottom center. When the parent is a UGUI_Box, the tile also registers itself in that box
 * with weight 1.
 */
using GameUI;
using Model;
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_HuntedAnimalsCounter : UGUI_RelativeLayout
    {
        public UGUI_Label m_title_label;
        public UGUI_Label m_counter_label;

        /// <summary>
        /// Width wraps to the content while the height stays fixed at 66, the same as the 66x66
        /// rectangle given to the background in decorateMe.
        /// </summary>
        public UGUI_HuntedAnimalsCounter()
        {
            m_name = "m_buff";
            width_mode = ESizeMode.eWrap;
            height = 66;
            padding_left = 10;
            padding_right = 10;
            padding_top = 5;
            padding_bottom = 0;
        }

        public override void createChildren()
        {
            base.createChildren();

            // The background element is added before either label is created.
            decorateMe();
            
            // The title label gets no addRule, unlike the counter, so it keeps the x = 0, y = 0
            // placement it is given here.
            m_title_label = new UGUI_Label();
            addChild(m_title_label);
            m_title_label.m_name = "m_title_label";
            m_title_label.x = 0;
            m_title_label.y = 0;
            m_title_label.width_mode = ESizeMode.eWrap;
            m_title_label.height_mode = ESizeMode.eWrap;
            m_title_label.text = Common.GetText("run.hunt.animals.counter");
            m_title_label.text_horizontal_alignment = EPositioning.eCenter;
            m_title_label.rich_text = false;
            m_title_label.font_name = "bebasneue";
            m_title_label.font_size = 18;
            m_title_label.font_style = FontStyle.Normal;
            m_title_label.content_color = ((Color) new Color32(255, 255, 255, 255));
            m_title_label.show_text_shadow = true;
            m_title_label.shadow_color = ((Color) new Color32(0, 0, 0, 255));
            m_title_label.shadow_offset = new Vector2(0, -2);
            m_title_label.show_text_outline = false;
            
            m_counter_label = new UGUI_Label();
            addChild(m_counter_label);
            m_counter_label.m_name = "m_counter_label";
            m_counter_label.x = 0;
            m_counter_label.y = 0;
            m_counter_label.width_mode = ESizeMode.eWrap;
            m_counter_label.height_mode = ESizeMode.eWrap;
            // Initial text only: nothing in this class changes it later, so the shown count
            // depends on whoever writes to the public m_counter_label.
            m_counter_label.text = "16";
            m_counter_label.text_horizontal_alignment = EPositioning.eCenter;
            m_counter_label.rich_text = false;
            m_counter_label.clip_text = false;
            m_counter_label.max_lines = 0;
            m_counter_label.font_name = "bebasneue";
            m_counter_label.font_size = 26;
            m_counter_label.font_style = FontStyle.Normal;
            m_counter_label.content_color = ((Color) new Color32(255, 255, 255, 255));
            m_counter_label.show_text_shadow = true;
            m_counter_label.shadow_color = ((Color) new Color32(0, 0, 0, 255));
            m_counter_label.shadow_offset = new Vector2(0, -2);
            m_counter_label.show_text_outline = false;
            // Centers the counter horizontally and anchors it to the bottom edge with zero
            // offsets.
            addRule(m_counter_label, new RuleDescription{h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0});

            UGUI_Box boxx;
            // m_parent is read at this point, so the parent must already be assigned when
            // createChildren runs. With no parent, or a parent that is not a UGUI_Box, the as-cast
            // yields null and no weight is registered.
            boxx = m_parent as UGUI_Box;
            if (boxx != null)
            {
                boxx.addWeight(this, 1);
            }
        }

        /// <summary>
        /// Adds a 3x3 (nine-slice) bitmap with fixed 5-unit edges on every side. Percentage sizing
        /// on both axes with tiling off makes the frame stretch with the tile rather than repeat.
        /// </summary>
        private void decorateMe()
        {
            UGUI_DisplayElement3x3Bitmap el;
            el = new UGUI_DisplayElement3x3Bitmap();
            el.m_state = string.Empty;
            el.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/buff_bg_white_frame");
            el.m_rectangle = new Rect(0, 0, 66, 66);
            el.m_rule_h = EPositioning.eCenter;
            el.m_rule_v = EPositioning.eCenter;
            el.const_left = 5;
            el.const_right = 5;
            el.const_top = 5;
            el.const_bottom = 5;
            el.m_width_mode = ESizeMode.ePercentage;
            el.m_height_mode = ESizeMode.ePercentage;
            el.horizontal_tiling = false;
            el.vertical_tiling = false;
            
            addDisplayElement(el, false);
        }
    }
}
