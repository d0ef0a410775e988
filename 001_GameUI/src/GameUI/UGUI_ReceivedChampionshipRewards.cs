/*
 * Builds a fixed 480×370 window that announces championship rewards. The constructor sets its
 * frame and 9 px padding. After the base class runs, createChildren paints the background through
 * decorateMe, then creates, styles and places each child. Most children sit directly in the window
 * and are pinned by addRule at a top or bottom offset, so their vertical order comes from those
 * offsets rather than from insertion order. The description row is a nested horizontal box holding
 * a vertical text box and two stretched separator icons, each given a weight; the title, rewards
 * caption and share button take localized text, while the two description lines start from fixed
 * literals.
 */
using UnityEngine;

namespace GameUI {
    /// <summary>
    /// Each public field holds one child created in createChildren, so the fields stay null until
    /// that method has run.
    /// </summary>
    public class UGUI_ReceivedChampionshipRewards : UGUI.UGUI_RelativeLayout {
        // Data Externs
        public UGUI.UGUI_Label m_label_title;
        public UGUI.UGUI_HBox m_hbox_rewards;
        public UGUI.UGUI_HBox m_hbox_description;
        public UGUI.UGUI_Label m_label_rewards;
        public UGUI_ButtonShareBig m_button_share;
        public UGUI.UGUI_VBox m_vbox_inner_description;
        public UGUI.UGUI_Icon m_icon_separator_left;
        public UGUI.UGUI_Icon m_icon_separator_right;
        public UGUI.UGUI_Label m_label_upper_description;
        public UGUI.UGUI_Label m_label_lower_description;

        /// <summary>
        /// The 9 px padding on every side equals the 9 px border constants of the 3x3 background in
        /// decorateMe and the 9,9 origin of the pattern strip.
        /// </summary>
        public UGUI_ReceivedChampionshipRewards() {
            x = 100f;
            y = 100f;
            width = 480f;
            height = 370f;
            padding_left = 9f;
            padding_right = 9f;
            padding_top = 9f;
            padding_bottom = 9f;
        }

        override public void createChildren() {
            // The base setup runs first, then the background layers, then the children. Each child
            // is added to its parent before it gets a rule or weight, and that order is kept
            // throughout the method.
            base.createChildren();
            decorateMe();
            // External Components
            m_label_title = new UGUI.UGUI_Label();
            this.addChild(m_label_title);
            m_label_title.m_name = "m_label_title";
            m_label_title.width_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_label_title.height_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            // Text comes from the localization lookup by key, with null as the second argument;
            // the rewards caption and the share button use the same call.
            m_label_title.text = Model.Common.GetText("mailbox.title.receive.reward", null);
            m_label_title.text_horizontal_alignment = UGUI.UGUI_RelativeLayout.EPositioning.eCenter;
            m_label_title.rich_text = false;
            m_label_title.font_name = "bebasneue";
            m_label_title.font_size = 36;
            m_label_title.font_style = FontStyle.Normal;
            m_label_title.content_color = new Color32(255, 167, 0, 255);
            m_label_title.show_text_shadow = true;
            m_label_title.shadow_color = new Color32(0, 0, 0, 255);
            m_label_title.shadow_offset = new Vector2(0f,-2f);
            m_label_title.show_text_outline = false;
            // Vertical offsets of the window's direct children from the top: title 5, description
            // row 76, rewards caption 140, rewards row 170. With its fixed 90 px height, the
            // rewards row ends at 170 + 90 = 260 of the 370 px height.
            this.addRule(m_label_title, new UGUI.UGUI_RelativeLayout.RuleDescription{
                h_rule = UGUI.UGUI_RelativeLayout.EPositioning.eCenter,
                v_rule = UGUI.UGUI_RelativeLayout.EPositioning.eTop,
                h_param = 0f,
                v_param = 5f
                });
            m_hbox_rewards = new UGUI.UGUI_HBox();
            this.addChild(m_hbox_rewards);
            m_hbox_rewards.m_name = "m_hbox_rewards";
            m_hbox_rewards.width_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            // The fixed 90 px height and the 90 px minimum width and height match the 90×90 size
            // set in UGUI_ReceivedReward. An empty row therefore still keeps one tile's footprint,
            // while its width wraps its content with 25 px between entries.
            m_hbox_rewards.height = 90f;
            m_hbox_rewards.min_width = 90f;
            m_hbox_rewards.min_height = 90f;
            m_hbox_rewards.padding_left = 0f;
            m_hbox_rewards.padding_right = 0f;
            m_hbox_rewards.padding_top = 0f;
            m_hbox_rewards.padding_bottom = 0f;
            m_hbox_rewards.gaps = 25f;
            m_hbox_rewards.auto_layout = UGUI.UGUI_RelativeLayout.EPositioning.eCenter;
            this.addRule(m_hbox_rewards, new UGUI.UGUI_RelativeLayout.RuleDescription{
                h_rule = UGUI.UGUI_RelativeLayout.EPositioning.eCenter,
                v_rule = UGUI.UGUI_RelativeLayout.EPositioning.eTop,
                h_param = 0f,
                v_param = 170f
                });
            m_hbox_description = new UGUI.UGUI_HBox();
            this.addChild(m_hbox_description);
            m_hbox_description.m_name = "m_hbox_description";
            // Spans the full window width at 100 percent, keeps 5 px inner padding on each side
            // and wraps its height to its children, which sit 7 px apart and centered.
            m_hbox_description.percent_width = 100f;
            m_hbox_description.height_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_hbox_description.padding_left = 5f;
            m_hbox_description.padding_right = 5f;
            m_hbox_description.padding_top = 0f;
            m_hbox_description.padding_bottom = 0f;
            m_hbox_description.gaps = 7f;
            m_hbox_description.auto_layout = UGUI.UGUI_RelativeLayout.EPositioning.eCenter;
            this.addRule(m_hbox_description, new UGUI.UGUI_RelativeLayout.RuleDescription{
                h_rule = UGUI.UGUI_RelativeLayout.EPositioning.eCenter,
                v_rule = UGUI.UGUI_RelativeLayout.EPositioning.eTop,
                h_param = 0f,
                v_param = 76f
                });
            m_vbox_inner_description = new UGUI.UGUI_VBox();
            // Children are added as inner text, left separator, right separator; the box lays
            // them out by their weights, so the text sits between the two separators.
            this.m_hbox_description.addChild(m_vbox_inner_description);
            m_vbox_inner_description.m_name = "m_vbox_inner_description";
            m_vbox_inner_description.width_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_vbox_inner_description.height_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_vbox_inner_description.padding_left = 0f;
            m_vbox_inner_description.padding_right = 0f;
            m_vbox_inner_description.padding_top = 0f;
            m_vbox_inner_description.padding_bottom = 0f;
            // The negative gap of -11 pulls the lower line up toward the upper one, tightening the
            // two-line block.
            m_vbox_inner_description.gaps = -11f;
            m_vbox_inner_description.auto_layout = UGUI.UGUI_RelativeLayout.EPositioning.eCenter;
            // The weights in this row are 2 for the text box, 1 for the left separator and 3 for
            // the right separator.
            this.m_hbox_description.addWeight(m_vbox_inner_description, 2);
            m_label_upper_description = new UGUI.UGUI_Label();
            this.m_vbox_inner_description.addChild(m_label_upper_description);
            m_label_upper_description.m_name = "m_label_upper_description";
            m_label_upper_description.width_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_label_upper_description.height_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            // This is a fixed literal, not a localized lookup, and rich text is on with clipping
            // off. The lower line below is set up the same way, at size 18 instead of 26 and with
            // weight 2 instead of 1.
            m_label_upper_description.text = "ZAJALES 666 POZYCJE";
            m_label_upper_description.text_horizontal_alignment = UGUI.UGUI_RelativeLayout.EPositioning.eCenter;
            m_label_upper_description.rich_text = true;
            m_label_upper_description.clip_text = false;
            m_label_upper_description.max_lines = 0;
            m_label_upper_description.font_name = "bebasneue";
            m_label_upper_description.font_size = 26;
            m_label_upper_description.font_style = FontStyle.Normal;
            m_label_upper_description.content_color = new Color32(255, 255, 255, 255);
            m_label_upper_description.show_text_shadow = true;
            m_label_upper_description.shadow_color = new Color32(0, 0, 0, 255);
            m_label_upper_description.shadow_offset = new Vector2(0f,-2f);
            m_label_upper_description.show_text_outline = false;
            this.m_vbox_inner_description.addWeight(m_label_upper_description, 1);
            m_label_lower_description = new UGUI.UGUI_Label();
            this.m_vbox_inner_description.addChild(m_label_lower_description);
            m_label_lower_description.m_name = "m_label_lower_description";
            m_label_lower_description.width_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_label_lower_description.height_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_label_lower_description.text = "W OSTATNICH MISTRZOSTWACH";
            m_label_lower_description.text_horizontal_alignment = UGUI.UGUI_RelativeLayout.EPositioning.eCenter;
            m_label_lower_description.rich_text = true;
            m_label_lower_description.clip_text = false;
            m_label_lower_description.max_lines = 0;
            m_label_lower_description.font_name = "bebasneue";
            m_label_lower_description.font_size = 18;
            m_label_lower_description.font_style = FontStyle.Normal;
            m_label_lower_description.content_color = new Color32(255, 255, 255, 255);
            m_label_lower_description.show_text_shadow = true;
            m_label_lower_description.shadow_color = new Color32(0, 0, 0, 255);
            m_label_lower_description.shadow_offset = new Vector2(0f,-2f);
            m_label_lower_description.show_text_outline = false;
            this.m_vbox_inner_description.addWeight(m_label_lower_description, 2);
            m_icon_separator_left = new UGUI.UGUI_Icon();
            this.m_hbox_description.addChild(m_icon_separator_left);
            m_icon_separator_left.m_name = "m_icon_separator_left";
            m_icon_separator_left.percent_width = 100f;
            m_icon_separator_left.height = 2f;
            // Both separators build their IconData inline from the same texture path with the
            // standard UV rect, instead of using the get() lookup that decorateMe uses. The 2 px
            // height and the eStretch mode turn the texture into a thin line across the width the
            // row gives each one.
            m_icon_separator_left.icon_data = new SimpleGraphics.IconData{
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/separator"
                };
            m_icon_separator_left.mode = UGUI.UGUI_Icon.EMode.eStretch;
            this.m_hbox_description.addWeight(m_icon_separator_left, 1);
            m_icon_separator_right = new UGUI.UGUI_Icon();
            this.m_hbox_description.addChild(m_icon_separator_right);
            m_icon_separator_right.m_name = "m_icon_separator_right";
            m_icon_separator_right.percent_width = 100f;
            m_icon_separator_right.height = 2f;
            m_icon_separator_right.icon_data = new SimpleGraphics.IconData{
                m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/common_new/separator"),
                m_uv = SimpleGraphics.IconData.RECT_STANDARD,
                m_name = "GUI_Elements/common_new/separator"
                };
            m_icon_separator_right.mode = UGUI.UGUI_Icon.EMode.eStretch;
            this.m_hbox_description.addWeight(m_icon_separator_right, 3);
            m_label_rewards = new UGUI.UGUI_Label();
            this.addChild(m_label_rewards);
            m_label_rewards.m_name = "m_label_rewards";
            m_label_rewards.width_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_label_rewards.height_mode = UGUI.UGUI_RelativeLayout.ESizeMode.eWrap;
            m_label_rewards.text = Model.Common.GetText("mailbox.championship.description.of.rewards", null);
            m_label_rewards.text_horizontal_alignment = UGUI.UGUI_RelativeLayout.EPositioning.eCenter;
            m_label_rewards.rich_text = false;
            m_label_rewards.font_name = string.Empty;
            m_label_rewards.font_size = 0;
            m_label_rewards.font_style = FontStyle.Normal;
            m_label_rewards.content_color = new Color32(255, 255, 255, 255);
            m_label_rewards.show_text_shadow = false;
            m_label_rewards.shadow_color = new Color32(0, 0, 0, 255);
            m_label_rewards.shadow_offset = new Vector2(0f,0f);
            m_label_rewards.show_text_outline = false;
            this.addRule(m_label_rewards, new UGUI.UGUI_RelativeLayout.RuleDescription{
                h_rule = UGUI.UGUI_RelativeLayout.EPositioning.eCenter,
                v_rule = UGUI.UGUI_RelativeLayout.EPositioning.eTop,
                h_param = 0f,
                v_param = 140f
                });
            m_button_share = new UGUI_ButtonShareBig();
            this.addChild(m_button_share);
            m_button_share.m_name = "m_button_share";
            m_button_share.text = Model.Common.GetText("window.hunted.animal.share", null);
            m_button_share.text_horizontal_alignment = UGUI.UGUI_RelativeLayout.EPositioning.eCenter;
            m_button_share.rich_text = false;
            // This is the only child anchored to the bottom, at v_param -25, so its place follows
            // the window's bottom edge rather than the content above it.
            this.addRule(m_button_share, new UGUI.UGUI_RelativeLayout.RuleDescription{
                h_rule = UGUI.UGUI_RelativeLayout.EPositioning.eCenter,
                v_rule = UGUI.UGUI_RelativeLayout.EPositioning.eBottom,
                h_param = 0f,
                v_param = -25f
                });
        }

        /// <summary>
        /// Adds two background layers as display elements rather than as children: a 3x3 sliced
        /// frame, then a tiled pattern strip.
        /// </summary>
        private void decorateMe() {
            // A nine-slice frame whose 9 px border constants match the window padding; percentage
            // width and height modes size it against the window.
            UGUI.UGUI_DisplayElement3x3Bitmap displayElement3x3Bitmap = new UGUI.UGUI_DisplayElement3x3Bitmap();
            displayElement3x3Bitmap.m_state = string.Empty;
            displayElement3x3Bitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
            displayElement3x3Bitmap.m_rectangle = new Rect(0f,0f,256f,256f);
            displayElement3x3Bitmap.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
            displayElement3x3Bitmap.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
            displayElement3x3Bitmap.const_left = 9f;
            displayElement3x3Bitmap.const_right = 9f;
            displayElement3x3Bitmap.const_top = 9f;
            displayElement3x3Bitmap.const_bottom = 9f;
            displayElement3x3Bitmap.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
            displayElement3x3Bitmap.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
            displayElement3x3Bitmap.horizontal_tiling = false;
            displayElement3x3Bitmap.vertical_tiling = false;
            addDisplayElement(displayElement3x3Bitmap, false);
            UGUI.UGUI_DisplayElementResizableBitmap displayElementResizableBitmap = new UGUI.UGUI_DisplayElementResizableBitmap();
            displayElementResizableBitmap.m_state = string.Empty;
            displayElementResizableBitmap.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
            // The strip starts at 9,9 and is 462 px wide, which is 480 - 9 - 9, the exact width
            // inside the padding. Its 60 px height covers the top band where the title sits at
            // offset 5.
            displayElementResizableBitmap.m_rectangle = new Rect(9f,9f,462f,60f);
            displayElementResizableBitmap.m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute;
            displayElementResizableBitmap.m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute;
            displayElementResizableBitmap.m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit;
            displayElementResizableBitmap.m_height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
            // Tiling on both axes repeats the pattern texture across the strip instead of
            // stretching it.
            displayElementResizableBitmap.horizontal_tiling = true;
            displayElementResizableBitmap.vertical_tiling = true;
            addDisplayElement(displayElementResizableBitmap, false);
        }
    }
}
