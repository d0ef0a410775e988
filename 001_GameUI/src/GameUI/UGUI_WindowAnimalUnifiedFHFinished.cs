/*
 * Builds a fixed-size window that lists ranking records under a title. The constructor sets a 930
 * by 568 frame at (100, 100) with 9 units of padding on each side. createChildren first calls
 * decorateMe for the nine-slice background and a tiled pattern band, then adds the title label and
 * the scroll view, pinning each with a relative-layout rule.
 */
namespace GameUI
{
    using UGUI;
    using UnityEngine;

    public class UGUI_WindowAnimalUnifiedFHFinished : UGUI_RelativeLayout
    {
        public UGUI_Label m_label_title;
        public UGUI_ScrollViewRankings m_scrollview_records;

        public UGUI_WindowAnimalUnifiedFHFinished()
        {
            // The padding of 9 matches the border constants of the background bitmap in
            // decorateMe, so content stays inside the frame edge.
            this.x = 100f;
            this.y = 100f;
            this.width = 930f;
            this.height = 568f;
            this.padding_left = 9f;
            this.padding_right = 9f;
            this.padding_top = 9f;
            this.padding_bottom = 9f;
        }

        public override void createChildren()
        {
            base.createChildren();
            this.decorateMe();
            this.m_label_title = new UGUI_Label();
            this.addChild(this.m_label_title);
            this.m_label_title.m_name = "m_label_title";
            this.m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
            this.m_label_title.text = "UPOLOWANE STWORY";
            this.m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            this.m_label_title.rich_text = false;
            this.m_label_title.clip_text = false;
            this.m_label_title.max_lines = 0;
            this.m_label_title.font_name = "bebasneue";
            // 0x24 is a font size of 36.
            this.m_label_title.font_size = 0x24;
            this.m_label_title.font_style = FontStyle.Normal;
            this.m_label_title.content_color = new Color(1f, 1f, 1f, 1f);
            this.m_label_title.show_text_shadow = true;
            this.m_label_title.shadow_color = new Color(0f, 0f, 0f, 1f);
            this.m_label_title.shadow_offset = new Vector2(0f, -2f);
            this.m_label_title.show_text_outline = false;
            // The title is centred horizontally and pinned to the top, 5 units down.
            UGUI_RelativeLayout.RuleDescription description = new UGUI_RelativeLayout.RuleDescription();
            description.h_rule = UGUI_Component.EPositioning.eCenter;
            description.v_rule = UGUI_Component.EPositioning.eTop;
            description.h_param = 0f;
            description.v_param = 5f;
            this.addRule(this.m_label_title, description);
            this.m_scrollview_records = new UGUI_ScrollViewRankings();
            this.addChild(this.m_scrollview_records);
            this.m_scrollview_records.m_name = "m_scrollview_records";
            // The width 912 equals 930 minus two paddings of 9, so the list fills the inner width.
            // Pinned to the bottom, its top lands at 568 - 9 - 494 = 65.
            this.m_scrollview_records.width = 912f;
            this.m_scrollview_records.height = 494f;
            UGUI_RelativeLayout.RuleDescription description2 = new UGUI_RelativeLayout.RuleDescription();
            description2.h_rule = UGUI_Component.EPositioning.eCenter;
            description2.v_rule = UGUI_Component.EPositioning.eBottom;
            description2.h_param = 0f;
            description2.v_param = 0f;
            this.addRule(this.m_scrollview_records, description2);
        }

        private void decorateMe()
        {
            // Nine-slice background: the 9-unit corners stay fixed while the centre stretches. The
            // percentage size modes make it follow the window, and tiling is off so the centre is
            // scaled, not repeated.
            UGUI_DisplayElement3x3Bitmap el = new UGUI_DisplayElement3x3Bitmap();
            el.m_state = string.Empty;
            el.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
            el.m_rectangle = new Rect(0f, 0f, 256f, 256f);
            el.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            el.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            el.const_left = 9f;
            el.const_right = 9f;
            el.const_top = 9f;
            el.const_bottom = 9f;
            el.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
            el.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
            el.horizontal_tiling = false;
            el.vertical_tiling = false;
            this.addDisplayElement(el, false);
            UGUI_DisplayElementResizableBitmap bitmap = new UGUI_DisplayElementResizableBitmap();
            bitmap.m_state = string.Empty;
            bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
            // The tiled band starts at the inner corner (9, 9) and is 912 by 55, so it ends at 64,
            // just above the scroll view's top at 65, behind the title.
            bitmap.m_rectangle = new Rect(9f, 9f, 912f, 55f);
            bitmap.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            bitmap.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            bitmap.m_width_mode = UGUI_Component.ESizeMode.eWrap;
            bitmap.m_height_mode = UGUI_Component.ESizeMode.eWrap;
            bitmap.horizontal_tiling = true;
            bitmap.vertical_tiling = true;
            this.addDisplayElement(bitmap, false);
        }
    }
}
