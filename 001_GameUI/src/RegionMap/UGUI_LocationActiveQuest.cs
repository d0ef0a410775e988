/*
 * Lays out one active-quest row as a 690 by 48 bar. The bar holds a wrapped description label, and
 * on its right an 80 by 50 sub-layout containing a centred counter label, with a separator image
 * between the two. createChildren adds the background through decorateMe first. It then creates
 * the description, the counter layout and finally the counter label, registering each one's rule
 * with the layout that owns it. The three public fields stay null until createChildren has run.
 */
using UnityEngine;
using GameUI;
using UGUI;
namespace RegionMap
{
    public class UGUI_LocationActiveQuest:UGUI_RelativeLayout
    {

        public UGUI_Label m_label_description;
        public UGUI_RelativeLayout m_layout_counter;
        public UGUI_Label m_label_counter;
        public UGUI_LocationActiveQuest()
            :base()
        {
            width = 690;
            height = 48;
            // Only the left side gets padding, 10 pixels; the other three sides stay at 0.
            padding_left = 10;
            padding_right = 0;
            padding_top = 0;
            padding_bottom = 0;
        }

        public override void createChildren()
        {
            base.createChildren();
            decorateMe();

            m_label_description = new UGUI_Label();
            addChild(m_label_description);
            // Wrap sizing lets the label take the size of whatever text it holds instead of a
            // fixed box.
            m_label_description.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_description.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_description.text = "Upoluj 2 gwiazdkowego jelenia slachetnego sztucerem w czasie krótszym niż 5 minut";
            m_label_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_description.font_name = "Arial";
            m_label_description.font_size = 15;
            m_label_description.font_style = FontStyle.Normal;
            // 255 / 255f is 1f, so this is opaque white text with an opaque black shadow offset
            // one pixel down.
            m_label_description.content_color = new Color(255/(float)(255), 255/(float)(255), 255/(float)(255), 255/(float)(255));
            m_label_description.show_text_shadow = true;
            m_label_description.shadow_color = new Color(0/(float)(255), 0/(float)(255), 0/(float)(255), 255/(float)(255));
            m_label_description.shadow_offset = new Vector2(0, 1);
            m_label_description.show_text_outline = false;

            addRule(m_label_description, new RuleDescription()
            {
               h_rule = UGUI_Component.EPositioning.eTop,
               v_rule = UGUI_Component.EPositioning.eCenter,
               h_param = 0,
               v_param = 0
            });

            m_layout_counter = new UGUI_RelativeLayout();
            addChild(m_layout_counter);
            // The width of 80 matches the -80 offset of the separator in decorateMe. The height of
            // 50 is 2 pixels more than the 48 pixel bar.
            m_layout_counter.width = 80;
            m_layout_counter.height = 50;

            addRule(m_layout_counter, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.eRight,
                v_rule = UGUI_Component.EPositioning.eCenter,
                h_param = 0,
                v_param = 0
            });

            m_label_counter = new UGUI_Label();
            // The counter label is a child of m_layout_counter, not of the row, so its rule has to
            // be added to m_layout_counter and not to this layout.
            m_layout_counter.addChild(m_label_counter);
            m_label_counter.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_counter.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_counter.text = "10/20";
            m_label_counter.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_counter.font_name = "Arial_Black";
            m_label_counter.font_size = 14;
            m_label_counter.font_style = FontStyle.Normal;
            m_label_counter.content_color = new Color(255/(float)(255), 255/(float)(255), 255/(float)(255), 255/(float)(255));
            m_label_counter.show_text_shadow = true;
            m_label_counter.shadow_color = new Color(0/(float)(255), 0/(float)(255), 0/(float)(255), 255/(float)(255));
            m_label_counter.shadow_offset = new Vector2(1, 1);
            m_label_counter.show_text_outline = false;

            // v_param 1 moves the label one pixel from the exact centre.
            m_layout_counter.addRule(m_label_counter, new RuleDescription()
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eCenter,
                h_param = 0,
                v_param = 1
            });

        }

        private void decorateMe()
        {
            // Bar background cut from a 32 by 60 source with 8 pixel slices on every side,
            // stretched by percentage to fill the row.
            this.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/missions/missions_mission_bar_bg"),
                m_rectangle = new Rect(0f, 0, 32, 60),
                m_rule_h = UGUI_Component.EPositioning.eCenter,
                m_rule_v = UGUI_Component.EPositioning.eCenter,
                const_left = 8.0f,
                const_right = 8.0f,
                const_top = 8.0f,
                const_bottom = 8.0f,
                m_width_mode = UGUI_Component.ESizeMode.ePercentage,
                m_height_mode = UGUI_Component.ESizeMode.ePercentage,
                horizontal_tiling = false,
                vertical_tiling = false
            });

            // The 2 by 44 separator starts 3 pixels down and ends at 47, inside the 48 pixel
            // height. The eRight rule with -80 places it against the 80 pixel counter area.
            this.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
            {
                m_state = string.Empty,
                icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/horizontal_separator"),
                m_rectangle = new Rect(-80, 3, 2, 44),
                m_rule_h = UGUI_Component.EPositioning.eRight,
                m_rule_v = UGUI_Component.EPositioning.eAbsolute,
                m_width_mode = UGUI_Component.ESizeMode.eExplicit,
                m_height_mode = UGUI_Component.ESizeMode.eExplicit,
                horizontal_tiling = false,
                vertical_tiling = false
            });

        }

    }
}
