/*
 * Lays out a 338 by 34 time bar: a background strip, six 307 by 12 progress bars placed on the
 * same spot, a clock icon at the left, and a small timer plate with a seconds label centered
 * underneath. The bars form three colour pairs, green, red and white. Within each pair the shine
 * bar has the lower zet_order and the plain bar sits just above it, and the pairs rise in z order
 * from green through red to white. The constructor only sizes the layout. createChildren then
 * calls decorateMe for the background and creates and anchors each child. The progress values and
 * label text set here are only what the widgets start with; every child is a public field other
 * code can change.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_TimeProgress : UGUI_RelativeLayout
    {

        public UGUI_TimeProgress()
        {
            //this --> *this*

            width = 338f;
            // The height of 34 leaves room for the 12-unit bars near the top and the 19-unit timer
            // plate at the bottom.
            height = 34f;
        }

        public override void createChildren()
        {
            base.createChildren();

            // The background strip goes onto this layout itself before any child is created.
            decorateMe();

            //m_progress_green_shine --> *m_progress_green_shine*
            m_progress_green_shine = new UGUI_ProgressBar();
            this.addChild(m_progress_green_shine);
            m_progress_green_shine.m_name = "m_progress_green_shine";
            m_progress_green_shine.width = 307f;
            m_progress_green_shine.height = 12f;
            // The lowest z order of all children; the plain green bar above it uses 110.
            m_progress_green_shine.zet_order = 100;
            m_progress_green_shine.padding_left = 0f;
            m_progress_green_shine.padding_right = 0f;
            m_progress_green_shine.padding_top = 0f;
            m_progress_green_shine.padding_bottom = 0f;
            // Every bar uses cut-off display with zero padding and zero left and right constants,
            // so the six bars differ only in texture, z order and progress.
            m_progress_green_shine.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
            m_progress_green_shine.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/time_progressbar_green_shine");
            m_progress_green_shine.m_progress_const_left_right = new Vector2(0f, 0f);
            // Each shine bar starts 0.3 ahead of its plain bar: 55.3 against 55 here, 45.3 against
            // 45 for red and 35.3 against 35 for white, all out of 100.
            m_progress_green_shine.progress = 55.3f;
            m_progress_green_shine.progress_max = 100f;
            // All six bars share this right and top anchor with parameters -2 and 2, so they
            // overlap exactly. The 307-unit bars plus the 2-unit offset match the 309-unit
            // background, which is also right-aligned.
            addRule(m_progress_green_shine, new RuleDescription() { h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = -2f, v_param = 2f });

            //m_icon_clock --> *m_icon_clock*
            m_icon_clock = new UGUI_Icon();
            this.addChild(m_icon_clock);
            m_icon_clock.m_name = "m_icon_clock";
            // Wrap sizing together with original mode lets the clock take its size from its
            // texture.
            m_icon_clock.width_mode = ESizeMode.eWrap;
            m_icon_clock.height_mode = ESizeMode.eWrap;
            // At 1000, the highest z order here, the clock sits above every bar.
            m_icon_clock.zet_order = 1000;
            m_icon_clock.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/time_icon");
            m_icon_clock.mode = UGUI_Icon.EMode.eOriginal;
            // Anchored top-left with parameters 1 and -11, at the opposite end from the
            // right-anchored bars.
            addRule(m_icon_clock, new RuleDescription() { h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 1f, v_param = -11f });

            //m_layout_timer --> *m_layout_timer*
            m_layout_timer = new UGUI_RelativeLayout();
            this.addChild(m_layout_timer);
            m_layout_timer.m_name = "m_layout_timer";
            m_layout_timer.width = 98f;
            m_layout_timer.height = 19f;
            m_layout_timer.addDisplayElement(new UGUI_DisplayElementBitmap { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/timebar"), m_rectangle = new Rect(0f, 0f, 98f, 19f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute }, false);
            // Centered horizontally on the bottom edge with no offset.
            addRule(m_layout_timer, new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0f, v_param = 0f });

            //m_label_seconds --> *m_label_seconds*
            m_label_seconds = new UGUI_Label();
            // The label is added to m_layout_timer, not to this layout.
            m_layout_timer.addChild(m_label_seconds);
            m_label_seconds.m_name = "m_label_seconds";
            m_label_seconds.width_mode = ESizeMode.eWrap;
            m_label_seconds.height_mode = ESizeMode.eWrap;
            // Starts with the text 02:25 and wraps its size to whatever text is set.
            m_label_seconds.text = "02:25";
            m_label_seconds.text_horizontal_alignment = EPositioning.eCenter;
            m_label_seconds.rich_text = false;
            m_label_seconds.font_name = "arial_bold";
            m_label_seconds.font_size = 11;
            m_label_seconds.font_style = UnityEngine.FontStyle.Normal;
            m_label_seconds.content_color = new Color32(255, 255, 255, 255);
            // A black shadow at offset (0, 1) is drawn under the white text; no outline is used.
            m_label_seconds.show_text_shadow = true;
            m_label_seconds.shadow_color = new Color32(0, 0, 0, 255);
            m_label_seconds.shadow_offset = new Vector2(0f, 1f);
            m_label_seconds.show_text_outline = false;
            // The rule goes to m_layout_timer, the label's parent, matching how every other child
            // here is ruled by the layout it was added to.
            m_layout_timer.addRule(m_label_seconds, new RuleDescription() { h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = -33f, v_param = 1f });

            //m_progress_green --> *m_progress_green*
            m_progress_green = new UGUI_ProgressBar();
            this.addChild(m_progress_green);
            m_progress_green.m_name = "m_progress_green";
            m_progress_green.width = 307f;
            m_progress_green.height = 12f;
            // 110, just above the green shine bar's 100 and below both red bars.
            m_progress_green.zet_order = 110;
            m_progress_green.padding_left = 0f;
            m_progress_green.padding_right = 0f;
            m_progress_green.padding_top = 0f;
            m_progress_green.padding_bottom = 0f;
            m_progress_green.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
            m_progress_green.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/time_progressbar_green");
            m_progress_green.m_progress_const_left_right = new Vector2(0f, 0f);
            m_progress_green.progress = 55f;
            m_progress_green.progress_max = 100f;
            addRule(m_progress_green, new RuleDescription() { h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = -2f, v_param = 2f });

            //m_progress_red_shine --> *m_progress_red_shine*
            m_progress_red_shine = new UGUI_ProgressBar();
            this.addChild(m_progress_red_shine);
            m_progress_red_shine.m_name = "m_progress_red_shine";
            m_progress_red_shine.width = 307f;
            m_progress_red_shine.height = 12f;
            // The red pair uses 200 and 210, so both red bars sit above both green ones.
            m_progress_red_shine.zet_order = 200;
            m_progress_red_shine.padding_left = 0f;
            m_progress_red_shine.padding_right = 0f;
            m_progress_red_shine.padding_top = 0f;
            m_progress_red_shine.padding_bottom = 0f;
            m_progress_red_shine.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
            m_progress_red_shine.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/time_progressbar_red_shine");
            m_progress_red_shine.m_progress_const_left_right = new Vector2(0f, 0f);
            m_progress_red_shine.progress = 45.3f;
            m_progress_red_shine.progress_max = 100f;
            addRule(m_progress_red_shine, new RuleDescription() { h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = -2f, v_param = 2f });
            //m_progress_red --> *m_progress_red*

            m_progress_red = new UGUI_ProgressBar();
            this.addChild(m_progress_red);
            m_progress_red.m_name = "m_progress_red";
            m_progress_red.width = 307f;
            m_progress_red.height = 12f;
            m_progress_red.zet_order = 210;
            m_progress_red.padding_left = 0f;
            m_progress_red.padding_right = 0f;
            m_progress_red.padding_top = 0f;
            m_progress_red.padding_bottom = 0f;
            m_progress_red.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
            m_progress_red.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/time_progressbar_red");
            m_progress_red.m_progress_const_left_right = new Vector2(0f, 0f);
            // The plain red bar starts at 45, ten below green's 55 and ten above white's 35.
            m_progress_red.progress = 45f;
            m_progress_red.progress_max = 100f;
            addRule(m_progress_red, new RuleDescription() { h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = -2f, v_param = 2f });

            //m_progress_white_shine --> *m_progress_white_shine*
            m_progress_white_shine = new UGUI_ProgressBar();
            this.addChild(m_progress_white_shine);
            m_progress_white_shine.m_name = "m_progress_white_shine";
            m_progress_white_shine.width = 307f;
            m_progress_white_shine.height = 12f;
            // The white pair uses 300 and 310, the highest of the bars and still below the clock's
            // 1000.
            m_progress_white_shine.zet_order = 300;
            m_progress_white_shine.padding_left = 0f;
            m_progress_white_shine.padding_right = 0f;
            m_progress_white_shine.padding_top = 0f;
            m_progress_white_shine.padding_bottom = 0f;
            m_progress_white_shine.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
            m_progress_white_shine.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/time_progressbar_white_shine");
            m_progress_white_shine.m_progress_const_left_right = new Vector2(0f, 0f);
            m_progress_white_shine.progress = 35.3f;
            m_progress_white_shine.progress_max = 100f;
            addRule(m_progress_white_shine, new RuleDescription() { h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = -2f, v_param = 2f });

            //m_progress_white --> *m_progress_white*
            m_progress_white = new UGUI_ProgressBar();
            this.addChild(m_progress_white);
            m_progress_white.m_name = "m_progress_white";
            m_progress_white.width = 307f;
            m_progress_white.height = 12f;
            m_progress_white.zet_order = 310;
            m_progress_white.padding_left = 0f;
            m_progress_white.padding_right = 0f;
            m_progress_white.padding_top = 0f;
            m_progress_white.padding_bottom = 0f;
            m_progress_white.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
            m_progress_white.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/time_progressbar_white");
            m_progress_white.m_progress_const_left_right = new Vector2(0f, 0f);
            m_progress_white.progress = 35f;
            m_progress_white.progress_max = 100f;
            addRule(m_progress_white, new RuleDescription() { h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = -2f, v_param = 2f });
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////

        private void decorateMe()
        {
            //'bg' --> *this*/bg
            this.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap { m_state = "", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/freehunt/progressbar_bg"), m_rectangle = new Rect(0f, 0f, 309f, 16f), m_rule_h = EPositioning.eRight, m_rule_v = EPositioning.eAbsolute }, false);
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////////////////////

        public UGUI_ProgressBar m_progress_green_shine;
        public UGUI_Icon m_icon_clock;
        /// <summary>
        /// This layout owns m_label_seconds; the outer layout holds only the plate itself.
        /// </summary>
        public UGUI_RelativeLayout m_layout_timer;
        public UGUI_Label m_label_seconds;

        public UGUI_ProgressBar m_progress_green;
        public UGUI_ProgressBar m_progress_red_shine;
        public UGUI_ProgressBar m_progress_red;
        public UGUI_ProgressBar m_progress_white_shine;
        public UGUI_ProgressBar m_progress_white;

    }
}
