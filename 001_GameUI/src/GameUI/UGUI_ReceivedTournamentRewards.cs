/*
 * Builds a fixed 390x370 reward window. It holds a title, a description row with two stacked text
 * lines and separator lines, a rewards caption, an empty row for reward items and a share button.
 * The constructor fixes the window's position, size and 9 px padding. createChildren runs the base
 * setup, adds the background through decorateMe, then creates each child and pins it with a
 * relative-layout rule. The fixed captions come from Common.GetText keys, while the two
 * description labels start with literal text. Every child is exposed through a public field.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;
using GameUI;
using Model;

namespace GameUI
{
    public class UGUI_ReceivedTournamentRewards : UGUI_RelativeLayout
    {
        /// <summary>
        /// All of these fields are null until createChildren assigns them.
        /// </summary>
        public UGUI_Label m_label_title;
        public UGUI_HBox m_hbox_rewards;
        public UGUI_HBox m_hbox_description;
        public UGUI_Label m_label_rewards;
        public UGUI_ButtonShareBig m_button_share;
        public UGUI_VBox m_vbox_inner_description;
        public UGUI_Icon m_icon_separator_left;
        public UGUI_Icon m_icon_separator_right;
        public UGUI_Label m_label_upper_description;
        public UGUI_Label m_label_lower_description;
        public UGUI_ReceivedTournamentRewards()
        {
            // The 9 px padding on each side matches the 9 px caps of the window_bg nine-slice and
            // the 9,9 origin of the pattern strip in decorateMe.
            x = 100f;
            y = 100f;
            width = 390f;
            height = 370f;
            padding_left = 9f;
            padding_right = 9f;
            padding_top = 9f;
            padding_bottom = 9f;
        }
        public override void createChildren()
        {
            base.createChildren();
            // The background elements are added before any child is created.
            decorateMe();
            m_label_title = new UGUI_Label();
            addChild(m_label_title);
            m_label_title.m_name = "m_label_title";
            m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_title.text = Common.GetText("mailbox.title.receive.tournament.reward", null);
            m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_title.rich_text = false;
            m_label_title.font_name = "bebasneue";
            m_label_title.font_size = 36;
            m_label_title.font_style = FontStyle.Normal;
            m_label_title.content_color = new Color32(255, 167, 0, 255);
            m_label_title.show_text_shadow = true;
            m_label_title.shadow_color = new Color32(0, 0, 0, 255);
            m_label_title.shadow_offset = new Vector2(0f, -2f);
            m_label_title.show_text_outline = false;
            // With eTop, each v_param is an offset from the top. The title sits at 5, the
            // description row at 76, the rewards caption at 140 and the rewards row at 170, so the
            // blocks stack downward in that order. An h_param of 0 centres each block across the
            // width.
            addRule(m_label_title, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0f,
                v_param = 5f
            });
            // No children are added to this row here; it is created empty.
            m_hbox_rewards = new UGUI_HBox();
            addChild(m_hbox_rewards);
            m_hbox_rewards.m_name = "m_hbox_rewards";
            m_hbox_rewards.width_mode = UGUI_Component.ESizeMode.eWrap;
            // The height is fixed at 90, and the width wraps whatever children it gets, with 25 px
            // between them. min_width 90 keeps the empty row 90 wide. Starting at 170, it ends at
            // 260 within the 370 window.
            m_hbox_rewards.height = 90f;
            m_hbox_rewards.min_width = 90f;
            m_hbox_rewards.min_height = 90f;
            m_hbox_rewards.padding_left = 0f;
            m_hbox_rewards.padding_right = 0f;
            m_hbox_rewards.padding_top = 0f;
            m_hbox_rewards.padding_bottom = 0f;
            m_hbox_rewards.gaps = 25f;
            m_hbox_rewards.auto_layout = UGUI_Component.EPositioning.eCenter;
            addRule(m_hbox_rewards, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0f,
                v_param = 170f
            });
            m_hbox_description = new UGUI_HBox();
            addChild(m_hbox_description);
            m_hbox_description.m_name = "m_hbox_description";
            // percent_width 100 makes the row span the window's inner width. Its children divide
            // that width after 5 px of padding on each side and 7 px gaps between them.
            m_hbox_description.percent_width = 100f;
            m_hbox_description.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_hbox_description.padding_left = 5f;
            m_hbox_description.padding_right = 5f;
            m_hbox_description.padding_top = 0f;
            m_hbox_description.padding_bottom = 0f;
            m_hbox_description.gaps = 7f;
            m_hbox_description.auto_layout = UGUI_Component.EPositioning.eCenter;
            addRule(m_hbox_description, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0f,
                v_param = 76f
            });
            // The two description labels stack inside this box; it is added to the row before the
            // separators, and the row lays them out by their weights: left separator, text, right.
            m_vbox_inner_description = new UGUI_VBox();
            m_hbox_description.addChild(m_vbox_inner_description);
            m_vbox_inner_description.m_name = "m_vbox_inner_description";
            m_vbox_inner_description.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_vbox_inner_description.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_vbox_inner_description.padding_left = 0f;
            m_vbox_inner_description.padding_right = 0f;
            m_vbox_inner_description.padding_top = 0f;
            m_vbox_inner_description.padding_bottom = 0f;
            // A gap of -11 pulls the lower label 11 px up into the upper label's space, tightening
            // the two lines.
            m_vbox_inner_description.gaps = -11f;
            m_vbox_inner_description.auto_layout = UGUI_Component.EPositioning.eCenter;
            m_hbox_description.addWeight(m_vbox_inner_description, 2);
            m_label_upper_description = new UGUI_Label();
            m_vbox_inner_description.addChild(m_label_upper_description);
            m_label_upper_description.m_name = "m_label_upper_description";
            m_label_upper_description.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_upper_description.height_mode = UGUI_Component.ESizeMode.eWrap;
            // rich_text true lets replacement text carry markup, and clip_text false keeps long
            // text from being cut off.
            m_label_upper_description.text = "ZAJALES 666 POZYCJE";
            m_label_upper_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_upper_description.rich_text = true;
            m_label_upper_description.clip_text = false;
            m_label_upper_description.max_lines = 0;
            m_label_upper_description.font_name = "bebasneue";
            // The upper line uses a 26 size against 18 for the lower line. The two labels differ
            // only in size and text.
            m_label_upper_description.font_size = 26;
            m_label_upper_description.font_style = FontStyle.Normal;
            m_label_upper_description.content_color = new Color32(255, 255, 255, 255);
            m_label_upper_description.show_text_shadow = true;
            m_label_upper_description.shadow_color = new Color32(0, 0, 0, 255);
            m_label_upper_description.shadow_offset = new Vector2(0f, -2f);
            m_label_upper_description.show_text_outline = false;
            // Inside the column, the upper line has weight 1 and the lower line has weight 2.
            m_vbox_inner_description.addWeight(m_label_upper_description, 1);
            m_label_lower_description = new UGUI_Label();
            m_vbox_inner_description.addChild(m_label_lower_description);
            m_label_lower_description.m_name = "m_label_lower_description";
            m_label_lower_description.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_lower_description.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_lower_description.text = "W TURNIEJU";
            m_label_lower_description.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_lower_description.rich_text = true;
            m_label_lower_description.clip_text = false;
            m_label_lower_description.max_lines = 0;
            m_label_lower_description.font_name = "bebasneue";
            m_label_lower_description.font_size = 18;
            m_label_lower_description.font_style = FontStyle.Normal;
            m_label_lower_description.content_color = new Color32(255, 255, 255, 255);
            m_label_lower_description.show_text_shadow = true;
            m_label_lower_description.shadow_color = new Color32(0, 0, 0, 255);
            m_label_lower_description.shadow_offset = new Vector2(0f, -2f);
            m_label_lower_description.show_text_outline = false;
            m_vbox_inner_description.addWeight(m_label_lower_description, 2);
            m_icon_separator_left = new UGUI_Icon();
            m_hbox_description.addChild(m_icon_separator_left);
            m_icon_separator_left.m_name = "m_icon_separator_left";
            // A 100 percent width with a 2 px height makes each separator a thin line as wide as
            // the row gives it. eStretch scales the texture to that size.
            m_icon_separator_left.percent_width = 100f;
            m_icon_separator_left.height = 2f;
            // The icon data is built here from getTexture with the standard UV rectangle. The
            // backgrounds in decorateMe instead take a ready entry from get.
            m_icon_separator_left.icon_data = new IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"),
                m_uv = IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/separator"
            };
            m_icon_separator_left.mode = UGUI_Icon.EMode.eStretch;
            m_hbox_description.addWeight(m_icon_separator_left, 1);
            m_icon_separator_right = new UGUI_Icon();
            m_hbox_description.addChild(m_icon_separator_right);
            m_icon_separator_right.m_name = "m_icon_separator_right";
            m_icon_separator_right.percent_width = 100f;
            m_icon_separator_right.height = 2f;
            m_icon_separator_right.icon_data = new IconData
            {
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"),
                m_uv = IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/separator"
            };
            m_icon_separator_right.mode = UGUI_Icon.EMode.eStretch;
            m_hbox_description.addWeight(m_icon_separator_right, 3);
            m_label_rewards = new UGUI_Label();
            addChild(m_label_rewards);
            m_label_rewards.m_name = "m_label_rewards";
            m_label_rewards.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_label_rewards.height_mode = UGUI_Component.ESizeMode.eWrap;
            // This caption sits at 140, just above the rewards row at 170.
            m_label_rewards.text = Common.GetText("mailbox.tournament.description.of.rewards", null);
            m_label_rewards.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_label_rewards.rich_text = false;
            m_label_rewards.font_name = string.Empty;
            m_label_rewards.font_size = 0;
            m_label_rewards.font_style = FontStyle.Normal;
            m_label_rewards.content_color = new Color32(255, 255, 255, 255);
            m_label_rewards.show_text_shadow = false;
            m_label_rewards.shadow_color = new Color32(0, 0, 0, 255);
            m_label_rewards.shadow_offset = new Vector2(0f, 0f);
            m_label_rewards.show_text_outline = false;
            addRule(m_label_rewards, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eTop,
                h_param = 0f,
                v_param = 140f
            });
            // Only the text and its alignment are set here; the button's size and look come from
            // UGUI_ButtonShareBig itself.
            m_button_share = new UGUI_ButtonShareBig();
            addChild(m_button_share);
            m_button_share.m_name = "m_button_share";
            m_button_share.text = Common.GetText("window.hunted.animal.share", null);
            m_button_share.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
            m_button_share.rich_text = false;
            // eBottom with v_param -25 anchors the button to the bottom edge with a 25 offset,
            // below the rewards row that ends at 260.
            addRule(m_button_share, new RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eCenter,
                v_rule = UGUI_Component.EPositioning.eBottom,
                h_param = 0f,
                v_param = -25f
            });
        }
        /// <summary>
        /// Adds two background layers: a nine-slice window frame and a tiled pattern strip along
        /// the top.
        /// </summary>
        private void decorateMe()
        {
            UGUI_DisplayElement3x3Bitmap uGUI_DisplayElement3x3Bitmap = new UGUI_DisplayElement3x3Bitmap();
            uGUI_DisplayElement3x3Bitmap.m_state = string.Empty;
            uGUI_DisplayElement3x3Bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
            // The 256x256 rectangle is the base size. The frame uses the percentage mode for both
            // width and height, and its 9 px caps keep the corners fixed while the middle
            // stretches.
            uGUI_DisplayElement3x3Bitmap.m_rectangle = new Rect(0f, 0f, 256f, 256f);
            uGUI_DisplayElement3x3Bitmap.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            uGUI_DisplayElement3x3Bitmap.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            uGUI_DisplayElement3x3Bitmap.const_left = 9f;
            uGUI_DisplayElement3x3Bitmap.const_right = 9f;
            uGUI_DisplayElement3x3Bitmap.const_top = 9f;
            uGUI_DisplayElement3x3Bitmap.const_bottom = 9f;
            uGUI_DisplayElement3x3Bitmap.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
            uGUI_DisplayElement3x3Bitmap.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
            uGUI_DisplayElement3x3Bitmap.horizontal_tiling = false;
            uGUI_DisplayElement3x3Bitmap.vertical_tiling = false;
            addDisplayElement(uGUI_DisplayElement3x3Bitmap, false);
            UGUI_DisplayElementResizableBitmap uGUI_DisplayElementResizableBitmap = new UGUI_DisplayElementResizableBitmap();
            uGUI_DisplayElementResizableBitmap.m_state = string.Empty;
            uGUI_DisplayElementResizableBitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
            // The strip starts at 9,9 inside the padding and is 372 wide, exactly 390 minus 9 on
            // each side. At 60 tall it reaches y 69, just above the description row at 76.
            uGUI_DisplayElementResizableBitmap.m_rectangle = new Rect(9f, 9f, 372f, 60f);
            uGUI_DisplayElementResizableBitmap.m_rule_h = UGUI_Component.EPositioning.eAbsolute;
            uGUI_DisplayElementResizableBitmap.m_rule_v = UGUI_Component.EPositioning.eAbsolute;
            uGUI_DisplayElementResizableBitmap.m_width_mode = UGUI_Component.ESizeMode.eExplicit;
            uGUI_DisplayElementResizableBitmap.m_height_mode = UGUI_Component.ESizeMode.eWrap;
            // Tiling in both directions repeats the pattern texture across the strip instead of
            // stretching it.
            uGUI_DisplayElementResizableBitmap.horizontal_tiling = true;
            uGUI_DisplayElementResizableBitmap.vertical_tiling = true;
            addDisplayElement(uGUI_DisplayElementResizableBitmap, false);
        }
    }
}
