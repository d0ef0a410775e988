/*
 * Builds a fixed-size settings window whose controls are all created and placed in code, with no
 * settings logic of its own. The constructor fixes the window's outer size and padding.
 * createChildren then paints the window background and a top pattern strip through decorateMe, and
 * adds each control. Each control is created, attached with addChild, styled, and pinned with a
 * relative-layout rule whose params give its offset. The public fields are how other code reaches
 * the controls, so they stay null until createChildren has run.
 */
namespace GameUI
{
    using Model;
    using UGUI;
    using UnityEngine;

    /// <summary>
    /// A relative layout that places its children by the rule registered for each one. It declares
    /// only the settings window's own controls and backdrop.
    /// </summary>
    public class UGUI_GameSettings : UGUI_RelativeLayout
    {
        /// <summary>
        /// The three quality options are separate checkboxes drawn with radio-button textures.
        /// Nothing in this class links them, so checking one does not uncheck the others here.
        /// </summary>
        public UGUI_Checkbox m_checkbox_quality_fast;
        public UGUI_Checkbox m_checkbox_quality_medium;
        public UGUI_Checkbox m_checkbox_quality_pretty;
        /// <summary>
        /// Sound and music are on/off checkboxes drawn with the square checkbox textures, unlike
        /// the quality radios.
        /// </summary>
        public UGUI_Checkbox m_checkbox_sound;
        public UGUI_Checkbox m_checkbox_music;
        /// <summary>
        /// Shows a resolution choice. Its text starts empty, and this class adds no entries to it.
        /// </summary>
        public UGUI_DropList m_droplist_resolution;
        /// <summary>
        /// Section captions use arial_black at size 14, a step larger than the size-12 arial_bold
        /// text on the controls beside them.
        /// </summary>
        public UGUI_Label m_label_quality;
        public UGUI_Label m_label_resolution;
        public UGUI_Label m_label_sound;
        public UGUI_Label m_label_volume;
        public UGUI_Label m_label_music;
        public UGUI_Label m_label_title;
        /// <summary>
        /// Volume bar. It starts at 8 of 10 but is bound to no audio setting here.
        /// </summary>
        public UGUI_ProgressBar m_progress_volume;

        /// <summary>
        /// Sets the window's size and padding before any child exists, so the layout rules added
        /// later work inside a known box.
        /// </summary>
        public UGUI_GameSettings()
        {
            // The outer size is fixed at 270x280 rather than wrapping its content, so every child
            // offset below is tuned to this box.
            base.width = 270f;
            base.height = 280f;
            // A 9-pixel inset on all four sides leaves an inner area of 270-9-9 = 252 by 280-9-9 =
            // 262. The pattern strip in decorateMe uses the same 9 and 252.
            base.padding_left = 9f;
            base.padding_right = 9f;
            base.padding_top = 9f;
            base.padding_bottom = 9f;
        }

        /// <summary>
        /// Creates every child in one pass. Each follows the same steps: construct it, addChild,
        /// set its name, sizing, text and style, add display bitmaps if it has any, then register
        /// its position rule.
        /// </summary>
        public override void createChildren()
        {
            // The base set-up runs first, then decorateMe adds the window's own background
            // elements before any child is created.
            base.createChildren();
            this.decorateMe();
            // Window title, centred horizontally at the very top with zero offsets.
            this.m_label_title = new UGUI_Label();
            base.addChild(this.m_label_title);
            this.m_label_title.m_name = "m_label_title";
            this.m_label_title.width_mode = ESizeMode.eWrap;
            this.m_label_title.height_mode = ESizeMode.eWrap;
            // Text comes from Common.GetText by key, so the shown words depend on that lookup's
            // table, not on this class.
            this.m_label_title.text = Common.GetText("window.settings.title", null);
            this.m_label_title.text_horizontal_alignment = EPositioning.eCenter;
            this.m_label_title.rich_text = false;
            // The explicit font_size on the next line is assigned after applyDefinition, so the
            // title ends at size 0x16 = 22 whatever size the definition set.
            LHFonts.applyDefinition(this.m_label_title, 6);
            this.m_label_title.font_size = 0x16;
            // Centre/top with both params 0 puts the title at the top middle of the padded area.
            // The other rows begin lower, the first quality radio at 41.
            base.addRule(this.m_label_title, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0f, v_param = 0f
            });
            // "Fast" quality option, the first of the three quality rows.
            this.m_checkbox_quality_fast = new UGUI_Checkbox();
            base.addChild(this.m_checkbox_quality_fast);
            this.m_checkbox_quality_fast.m_name = "m_checkbox_quality_fast";
            this.m_checkbox_quality_fast.width_mode = ESizeMode.eWrap;
            this.m_checkbox_quality_fast.height_mode = ESizeMode.eWrap;
            // The 12x12 minimum matches the 12x12 icon rectangle, so the control is never smaller
            // than its radio image, even when its text is empty.
            this.m_checkbox_quality_fast.min_width = 12f;
            this.m_checkbox_quality_fast.min_height = 12f;
            // A left padding of 16 pushes the text past the 12-pixel icon drawn at x 0, leaving a
            // 4-pixel gap (16 - 12). The same padding is used on all five checkboxes.
            this.m_checkbox_quality_fast.padding_left = 16f;
            this.m_checkbox_quality_fast.padding_right = 0f;
            this.m_checkbox_quality_fast.padding_top = 0f;
            this.m_checkbox_quality_fast.padding_bottom = 1f;
            this.m_checkbox_quality_fast.text = Common.GetText("window.settings.quality.checkbox.fast", null);
            this.m_checkbox_quality_fast.text_horizontal_alignment = EPositioning.eCenter;
            this.m_checkbox_quality_fast.rich_text = false;
            this.m_checkbox_quality_fast.font_name = "arial_bold";
            this.m_checkbox_quality_fast.font_size = 12;
            this.m_checkbox_quality_fast.font_style = FontStyle.Normal;
            // Control text is light grey (0xcc on each channel, fully opaque), while the section
            // labels use pure white.
            this.m_checkbox_quality_fast.content_color = new Color32(0xcc, 0xcc, 0xcc, 0xff);
            this.m_checkbox_quality_fast.show_text_shadow = true;
            // The shadow is black at alpha 0x7f (127 of 255), offset one pixel right and down. The
            // same shadow is used on every styled label and checkbox here.
            this.m_checkbox_quality_fast.shadow_color = new Color32(0, 0, 0, 0x7f);
            this.m_checkbox_quality_fast.shadow_offset = new Vector2(1f, 1f);
            this.m_checkbox_quality_fast.show_text_outline = false;
            // The bitmap shown in the "checked" state. It has absolute horizontal placement at x 0
            // and is vertically centred, so the icon lines up with the middle of the text line.
            this.m_checkbox_quality_fast.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = "checked", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/radio_button_active"), m_rectangle = new Rect(0f, 0f, 12f, 12f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter
            }, false);
            // The paired "unchecked" bitmap, with the same 12x12 rectangle and rules, so switching
            // state swaps only the texture.
            this.m_checkbox_quality_fast.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = "unchecked", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/radio_button_inactive"), m_rectangle = new Rect(0f, 0f, 12f, 12f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter
            }, false);
            // Horizontal offset 150 and vertical offset 41. The three quality radios sit at 41, 58
            // and 75, a spacing of 17 pixels each.
            base.addRule(this.m_checkbox_quality_fast, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 150f, v_param = 41f
            });
            // "Pretty" quality option. It is created second but placed lowest of the three, at 75.
            this.m_checkbox_quality_pretty = new UGUI_Checkbox();
            base.addChild(this.m_checkbox_quality_pretty);
            this.m_checkbox_quality_pretty.m_name = "m_checkbox_quality_pretty";
            this.m_checkbox_quality_pretty.width_mode = ESizeMode.eWrap;
            this.m_checkbox_quality_pretty.height_mode = ESizeMode.eWrap;
            this.m_checkbox_quality_pretty.min_width = 12f;
            this.m_checkbox_quality_pretty.min_height = 12f;
            this.m_checkbox_quality_pretty.padding_left = 16f;
            this.m_checkbox_quality_pretty.padding_right = 0f;
            this.m_checkbox_quality_pretty.padding_top = 0f;
            this.m_checkbox_quality_pretty.padding_bottom = 1f;
            this.m_checkbox_quality_pretty.text = Common.GetText("window.settings.quality.checkbox.pretty", null);
            this.m_checkbox_quality_pretty.text_horizontal_alignment = EPositioning.eCenter;
            this.m_checkbox_quality_pretty.rich_text = false;
            this.m_checkbox_quality_pretty.font_name = "arial_bold";
            this.m_checkbox_quality_pretty.font_size = 12;
            this.m_checkbox_quality_pretty.font_style = FontStyle.Normal;
            this.m_checkbox_quality_pretty.content_color = new Color32(0xcc, 0xcc, 0xcc, 0xff);
            this.m_checkbox_quality_pretty.show_text_shadow = true;
            this.m_checkbox_quality_pretty.shadow_color = new Color32(0, 0, 0, 0x7f);
            this.m_checkbox_quality_pretty.shadow_offset = new Vector2(1f, 1f);
            this.m_checkbox_quality_pretty.show_text_outline = false;
            this.m_checkbox_quality_pretty.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = "checked", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/radio_button_active"), m_rectangle = new Rect(0f, 0f, 12f, 12f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter
            }, false);
            this.m_checkbox_quality_pretty.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = "unchecked", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/radio_button_inactive"), m_rectangle = new Rect(0f, 0f, 12f, 12f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter
            }, false);
            // Offset 75 is the bottom quality row, 17 below medium at 58.
            base.addRule(this.m_checkbox_quality_pretty, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 150f, v_param = 75f
            });
            // Sound on/off checkbox. Its styling matches the radios, but it uses the checkbox
            // textures.
            this.m_checkbox_sound = new UGUI_Checkbox();
            base.addChild(this.m_checkbox_sound);
            this.m_checkbox_sound.m_name = "m_checkbox_sound";
            this.m_checkbox_sound.width_mode = ESizeMode.eWrap;
            this.m_checkbox_sound.height_mode = ESizeMode.eWrap;
            this.m_checkbox_sound.min_width = 12f;
            this.m_checkbox_sound.min_height = 12f;
            this.m_checkbox_sound.padding_left = 16f;
            this.m_checkbox_sound.padding_right = 0f;
            this.m_checkbox_sound.padding_top = 0f;
            this.m_checkbox_sound.padding_bottom = 1f;
            this.m_checkbox_sound.text = Common.GetText("window.settings.sound.checkbox", null);
            this.m_checkbox_sound.text_horizontal_alignment = EPositioning.eCenter;
            this.m_checkbox_sound.rich_text = false;
            this.m_checkbox_sound.font_name = "arial_bold";
            this.m_checkbox_sound.font_size = 12;
            this.m_checkbox_sound.font_style = FontStyle.Normal;
            this.m_checkbox_sound.content_color = new Color32(0xcc, 0xcc, 0xcc, 0xff);
            this.m_checkbox_sound.show_text_shadow = true;
            this.m_checkbox_sound.shadow_color = new Color32(0, 0, 0, 0x7f);
            this.m_checkbox_sound.shadow_offset = new Vector2(1f, 1f);
            this.m_checkbox_sound.show_text_outline = false;
            // checkbox_active and checkbox_inactive, rather than the radio_button pair, are what
            // make sound and music look like toggles and not like options from a group.
            this.m_checkbox_sound.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = "checked", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/checkbox_active"), m_rectangle = new Rect(0f, 0f, 12f, 12f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter
            }, false);
            this.m_checkbox_sound.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = "unchecked", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/checkbox_inactive"), m_rectangle = new Rect(0f, 0f, 12f, 12f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter
            }, false);
            // At 140 it sits 4 below its caption at 136, which roughly aligns the 12-point text
            // with the 14-point caption.
            base.addRule(this.m_checkbox_sound, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 150f, v_param = 140f
            });
            // Caption for the quality group, at x 27 like the other captions.
            this.m_label_quality = new UGUI_Label();
            base.addChild(this.m_label_quality);
            this.m_label_quality.m_name = "m_label_quality";
            this.m_label_quality.width_mode = ESizeMode.eWrap;
            this.m_label_quality.height_mode = ESizeMode.eWrap;
            this.m_label_quality.text = Common.GetText("window.settings.quality", null);
            this.m_label_quality.text_horizontal_alignment = EPositioning.eCenter;
            this.m_label_quality.rich_text = false;
            this.m_label_quality.font_name = "arial_black";
            this.m_label_quality.font_size = 14;
            this.m_label_quality.font_style = FontStyle.Normal;
            this.m_label_quality.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_quality.show_text_shadow = true;
            this.m_label_quality.shadow_color = new Color32(0, 0, 0, 0x7f);
            this.m_label_quality.shadow_offset = new Vector2(1f, 1f);
            this.m_label_quality.show_text_outline = false;
            // Offset 53 places the caption between the first radio (41) and the middle one (58),
            // so it reads as the heading for the group of three.
            base.addRule(this.m_label_quality, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 27f, v_param = 53f
            });
            // Sound caption, paired with the sound checkbox at 140.
            this.m_label_sound = new UGUI_Label();
            base.addChild(this.m_label_sound);
            this.m_label_sound.m_name = "m_label_sound";
            this.m_label_sound.width_mode = ESizeMode.eWrap;
            this.m_label_sound.height_mode = ESizeMode.eWrap;
            this.m_label_sound.text = Common.GetText("window.settings.sound", null);
            this.m_label_sound.text_horizontal_alignment = EPositioning.eCenter;
            this.m_label_sound.rich_text = false;
            this.m_label_sound.font_name = "arial_black";
            this.m_label_sound.font_size = 14;
            this.m_label_sound.font_style = FontStyle.Normal;
            this.m_label_sound.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_sound.show_text_shadow = true;
            this.m_label_sound.shadow_color = new Color32(0, 0, 0, 0x7f);
            this.m_label_sound.shadow_offset = new Vector2(1f, 1f);
            this.m_label_sound.show_text_outline = false;
            base.addRule(this.m_label_sound, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 27f, v_param = 136f
            });
            // Volume caption. It has no checkbox partner; it belongs with the progress bar.
            this.m_label_volume = new UGUI_Label();
            base.addChild(this.m_label_volume);
            this.m_label_volume.m_name = "m_label_volume";
            this.m_label_volume.width_mode = ESizeMode.eWrap;
            this.m_label_volume.height_mode = ESizeMode.eWrap;
            this.m_label_volume.text = Common.GetText("window.settings.volume", null);
            this.m_label_volume.text_horizontal_alignment = EPositioning.eCenter;
            this.m_label_volume.rich_text = false;
            this.m_label_volume.font_name = "arial_black";
            this.m_label_volume.font_size = 14;
            this.m_label_volume.font_style = FontStyle.Normal;
            this.m_label_volume.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_volume.show_text_shadow = true;
            this.m_label_volume.shadow_color = new Color32(0, 0, 0, 0x7f);
            this.m_label_volume.shadow_offset = new Vector2(1f, 1f);
            this.m_label_volume.show_text_outline = false;
            // At 182 it is 4 below the bar's top at 178, which centres the text against the taller
            // 23-pixel bar.
            base.addRule(this.m_label_volume, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 27f, v_param = 182f
            });
            // Resolution caption, paired with the drop list at 226.
            this.m_label_resolution = new UGUI_Label();
            base.addChild(this.m_label_resolution);
            this.m_label_resolution.m_name = "m_label_resolution";
            this.m_label_resolution.width_mode = ESizeMode.eWrap;
            this.m_label_resolution.height_mode = ESizeMode.eWrap;
            this.m_label_resolution.text = Common.GetText("window.settings.resolution", null);
            this.m_label_resolution.text_horizontal_alignment = EPositioning.eCenter;
            this.m_label_resolution.rich_text = false;
            this.m_label_resolution.font_name = "arial_black";
            this.m_label_resolution.font_size = 14;
            this.m_label_resolution.font_style = FontStyle.Normal;
            this.m_label_resolution.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_resolution.show_text_shadow = true;
            this.m_label_resolution.shadow_color = new Color32(0, 0, 0, 0x7f);
            this.m_label_resolution.shadow_offset = new Vector2(1f, 1f);
            this.m_label_resolution.show_text_outline = false;
            // This rule uses eLeft as its horizontal rule, where most other rows use eTop, while
            // keeping the shared x offset of 27.
            base.addRule(this.m_label_resolution, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 27f, v_param = 222f
            });
            // Volume bar with an explicit size instead of wrap mode, because its images have a
            // fixed size.
            this.m_progress_volume = new UGUI_ProgressBar();
            base.addChild(this.m_progress_volume);
            this.m_progress_volume.m_name = "m_progress_volume";
            // The 87x23 size equals the rectangle of the volume_low bitmap added below, so the
            // background image fills the bar exactly.
            this.m_progress_volume.width = 87f;
            this.m_progress_volume.height = 23f;
            // Cut-off display mode, together with the separate icon_progress and background
            // bitmap, sets how the filled part is drawn.
            this.m_progress_volume.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
            // volume_high is the progress image and volume_low, added below, is the full-size
            // background behind it.
            this.m_progress_volume.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/volume_high");
            // Both left and right constants are zero, so no end margin is reserved beside the
            // progress image.
            this.m_progress_volume.m_progress_const_left_right = new Vector2(0f, 0f);
            // Starts at 8 against a maximum of 10, a ratio of 0.8. Nothing in this class updates
            // it later.
            this.m_progress_volume.progress = 8f;
            this.m_progress_volume.progress_max = 10f;
            // An empty state string registers this background without tying it to a named state,
            // unlike the checked/unchecked pairs. It spans the whole 87x23 rectangle from 0,0.
            this.m_progress_volume.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/volume_low"), m_rectangle = new Rect(0f, 0f, 87f, 23f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute
            }, false);
            // x 154 and y 178 place the bar in the right-hand column, a little right of the
            // checkboxes at 150.
            base.addRule(this.m_progress_volume, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 154f, v_param = 178f
            });
            // Resolution drop list, skinned with six 3x3 bitmaps, one per state string.
            this.m_droplist_resolution = new UGUI_DropList();
            base.addChild(this.m_droplist_resolution);
            this.m_droplist_resolution.m_name = "m_droplist_resolution";
            // Its fixed width of 96 is 3 wider than the 93-wide bitmap rectangles below.
            this.m_droplist_resolution.width = 96f;
            this.m_droplist_resolution.height = 18f;
            this.m_droplist_resolution.padding_left = 0f;
            // A right padding of 23 keeps the text clear of the right-hand 23 pixels, which is
            // also the const_right of the folded and expanded skins.
            this.m_droplist_resolution.padding_right = 23f;
            this.m_droplist_resolution.padding_top = 0f;
            this.m_droplist_resolution.padding_bottom = 0f;
            // The text starts empty and is not filled in here.
            this.m_droplist_resolution.text = string.Empty;
            this.m_droplist_resolution.text_horizontal_alignment = EPositioning.eCenter;
            this.m_droplist_resolution.rich_text = false;
            // With clip_text false and max_lines 0, no clipping or line limit is set for this
            // control's text.
            this.m_droplist_resolution.clip_text = false;
            this.m_droplist_resolution.max_lines = 0;
            // Closed-state skin, from the dropdown texture.
            UGUI_DisplayElement3x3Bitmap item = new UGUI_DisplayElement3x3Bitmap();
            item.m_state = "folded";
            item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/dropdown");
            // Source rectangle 93x18, the drop list's own height.
            item.m_rectangle = new Rect(0f, 0f, 93f, 18f);
            item.m_rule_h = EPositioning.eAbsolute;
            item.m_rule_v = EPositioning.eAbsolute;
            // Left, top and bottom constants of 4 and a right constant of 23 match the drop list's
            // right padding of 23.
            item.const_left = 4f;
            item.const_right = 23f;
            item.const_top = 4f;
            item.const_bottom = 4f;
            // Percentage width lets the skin stretch across the control's width, while wrap height
            // keeps it at its own height.
            item.m_width_mode = ESizeMode.ePercentage;
            item.m_height_mode = ESizeMode.eWrap;
            item.horizontal_tiling = false;
            item.vertical_tiling = false;
            this.m_droplist_resolution.addDisplayElement(item, false);
            // The open-state skin repeats the folded one exactly, with the same texture and
            // constants, so opening the list does not change how the head looks.
            UGUI_DisplayElement3x3Bitmap bitmap2 = new UGUI_DisplayElement3x3Bitmap();
            bitmap2.m_state = "expanded";
            bitmap2.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/dropdown");
            bitmap2.m_rectangle = new Rect(0f, 0f, 93f, 18f);
            bitmap2.m_rule_h = EPositioning.eAbsolute;
            bitmap2.m_rule_v = EPositioning.eAbsolute;
            bitmap2.const_left = 4f;
            bitmap2.const_right = 23f;
            bitmap2.const_top = 4f;
            bitmap2.const_bottom = 4f;
            bitmap2.m_width_mode = ESizeMode.ePercentage;
            bitmap2.m_height_mode = ESizeMode.eWrap;
            bitmap2.horizontal_tiling = false;
            bitmap2.vertical_tiling = false;
            this.m_droplist_resolution.addDisplayElement(bitmap2, false);
            // Skin for entries other than the last. Its rectangle is 19 high, one more than the
            // 18-high head, and it has even 4-pixel constants because it has no arrow area on the
            // right.
            UGUI_DisplayElement3x3Bitmap bitmap3 = new UGUI_DisplayElement3x3Bitmap();
            bitmap3.m_state = "middle";
            bitmap3.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/dropdown_sub");
            bitmap3.m_rectangle = new Rect(0f, 0f, 93f, 19f);
            bitmap3.m_rule_h = EPositioning.eAbsolute;
            bitmap3.m_rule_v = EPositioning.eAbsolute;
            bitmap3.const_left = 4f;
            bitmap3.const_right = 4f;
            bitmap3.const_top = 4f;
            bitmap3.const_bottom = 4f;
            bitmap3.m_width_mode = ESizeMode.ePercentage;
            bitmap3.m_height_mode = ESizeMode.eWrap;
            bitmap3.horizontal_tiling = false;
            bitmap3.vertical_tiling = false;
            this.m_droplist_resolution.addDisplayElement(bitmap3, false);
            // Skin for the last entry, with its own texture for the list's bottom edge and the
            // same metrics as "middle".
            UGUI_DisplayElement3x3Bitmap bitmap4 = new UGUI_DisplayElement3x3Bitmap();
            bitmap4.m_state = "bottom";
            bitmap4.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/dropdown_sub_last");
            bitmap4.m_rectangle = new Rect(0f, 0f, 93f, 19f);
            bitmap4.m_rule_h = EPositioning.eAbsolute;
            bitmap4.m_rule_v = EPositioning.eAbsolute;
            bitmap4.const_left = 4f;
            bitmap4.const_right = 4f;
            bitmap4.const_top = 4f;
            bitmap4.const_bottom = 4f;
            bitmap4.m_width_mode = ESizeMode.ePercentage;
            bitmap4.m_height_mode = ESizeMode.eWrap;
            bitmap4.horizontal_tiling = false;
            bitmap4.vertical_tiling = false;
            this.m_droplist_resolution.addDisplayElement(bitmap4, false);
            // Hover variant of "middle", with the same metrics and only a different texture.
            UGUI_DisplayElement3x3Bitmap bitmap5 = new UGUI_DisplayElement3x3Bitmap();
            bitmap5.m_state = "middle_hover";
            bitmap5.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/dropdown_sub_hover");
            bitmap5.m_rectangle = new Rect(0f, 0f, 93f, 19f);
            bitmap5.m_rule_h = EPositioning.eAbsolute;
            bitmap5.m_rule_v = EPositioning.eAbsolute;
            bitmap5.const_left = 4f;
            bitmap5.const_right = 4f;
            bitmap5.const_top = 4f;
            bitmap5.const_bottom = 4f;
            bitmap5.m_width_mode = ESizeMode.ePercentage;
            bitmap5.m_height_mode = ESizeMode.eWrap;
            bitmap5.horizontal_tiling = false;
            bitmap5.vertical_tiling = false;
            this.m_droplist_resolution.addDisplayElement(bitmap5, false);
            // Hover variant of "bottom". All four entry skins share the 93x19 rectangle and
            // 4-pixel constants.
            UGUI_DisplayElement3x3Bitmap bitmap6 = new UGUI_DisplayElement3x3Bitmap();
            bitmap6.m_state = "bottom_hover";
            bitmap6.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/dropdown_sub_last_hover");
            bitmap6.m_rectangle = new Rect(0f, 0f, 93f, 19f);
            bitmap6.m_rule_h = EPositioning.eAbsolute;
            bitmap6.m_rule_v = EPositioning.eAbsolute;
            bitmap6.const_left = 4f;
            bitmap6.const_right = 4f;
            bitmap6.const_top = 4f;
            bitmap6.const_bottom = 4f;
            bitmap6.m_width_mode = ESizeMode.ePercentage;
            bitmap6.m_height_mode = ESizeMode.eWrap;
            bitmap6.horizontal_tiling = false;
            bitmap6.vertical_tiling = false;
            this.m_droplist_resolution.addDisplayElement(bitmap6, false);
            // x 152 and y 226 put the drop list 4 below its caption at 222.
            base.addRule(this.m_droplist_resolution, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 152f, v_param = 226f
            });
            // Medium quality option. It is created after the drop list, yet its rule places it
            // between fast and pretty, because on-screen rows follow v_param and not the order of
            // creation.
            this.m_checkbox_quality_medium = new UGUI_Checkbox();
            base.addChild(this.m_checkbox_quality_medium);
            this.m_checkbox_quality_medium.m_name = "m_checkbox_quality_medium";
            this.m_checkbox_quality_medium.width_mode = ESizeMode.eWrap;
            this.m_checkbox_quality_medium.height_mode = ESizeMode.eWrap;
            this.m_checkbox_quality_medium.min_width = 12f;
            this.m_checkbox_quality_medium.min_height = 12f;
            this.m_checkbox_quality_medium.padding_left = 16f;
            this.m_checkbox_quality_medium.padding_right = 0f;
            this.m_checkbox_quality_medium.padding_top = 0f;
            this.m_checkbox_quality_medium.padding_bottom = 1f;
            this.m_checkbox_quality_medium.text = Common.GetText("window.settings.quality.checkbox.medium", null);
            this.m_checkbox_quality_medium.text_horizontal_alignment = EPositioning.eCenter;
            this.m_checkbox_quality_medium.rich_text = false;
            this.m_checkbox_quality_medium.font_name = "arial_bold";
            this.m_checkbox_quality_medium.font_size = 12;
            this.m_checkbox_quality_medium.font_style = FontStyle.Normal;
            this.m_checkbox_quality_medium.content_color = new Color32(0xcc, 0xcc, 0xcc, 0xff);
            this.m_checkbox_quality_medium.show_text_shadow = true;
            this.m_checkbox_quality_medium.shadow_color = new Color32(0, 0, 0, 0x7f);
            this.m_checkbox_quality_medium.shadow_offset = new Vector2(1f, 1f);
            this.m_checkbox_quality_medium.show_text_outline = false;
            this.m_checkbox_quality_medium.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = "checked", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/radio_button_active"), m_rectangle = new Rect(0f, 0f, 12f, 12f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter
            }, false);
            this.m_checkbox_quality_medium.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = "unchecked", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/radio_button_inactive"), m_rectangle = new Rect(0f, 0f, 12f, 12f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter
            }, false);
            // Offset 58 is the middle quality row, 17 below fast and 17 above pretty.
            base.addRule(this.m_checkbox_quality_medium, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 150f, v_param = 58f
            });
            // Music caption, created near the end but placed second from the top among the
            // captions, at 96.
            this.m_label_music = new UGUI_Label();
            base.addChild(this.m_label_music);
            this.m_label_music.m_name = "m_label_music";
            this.m_label_music.width_mode = ESizeMode.eWrap;
            this.m_label_music.height_mode = ESizeMode.eWrap;
            this.m_label_music.text = Common.GetText("window.settings.music", null);
            this.m_label_music.text_horizontal_alignment = EPositioning.eCenter;
            this.m_label_music.rich_text = false;
            this.m_label_music.font_name = "arial_black";
            this.m_label_music.font_size = 14;
            this.m_label_music.font_style = FontStyle.Normal;
            this.m_label_music.content_color = new Color32(0xff, 0xff, 0xff, 0xff);
            this.m_label_music.show_text_shadow = true;
            this.m_label_music.shadow_color = new Color32(0, 0, 0, 0x7f);
            this.m_label_music.shadow_offset = new Vector2(1f, 1f);
            this.m_label_music.show_text_outline = false;
            // Like the resolution caption, this rule uses eLeft for the horizontal rule with x 27.
            base.addRule(this.m_label_music, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eLeft, v_rule = EPositioning.eTop, h_param = 27f, v_param = 96f
            });
            // Music on/off checkbox, the last control created, styled the same way as the sound
            // checkbox.
            this.m_checkbox_music = new UGUI_Checkbox();
            base.addChild(this.m_checkbox_music);
            this.m_checkbox_music.m_name = "m_checkbox_music";
            this.m_checkbox_music.width_mode = ESizeMode.eWrap;
            this.m_checkbox_music.height_mode = ESizeMode.eWrap;
            this.m_checkbox_music.min_width = 12f;
            this.m_checkbox_music.min_height = 12f;
            this.m_checkbox_music.padding_left = 16f;
            this.m_checkbox_music.padding_right = 0f;
            this.m_checkbox_music.padding_top = 0f;
            this.m_checkbox_music.padding_bottom = 1f;
            this.m_checkbox_music.text = Common.GetText("window.settings.music.checkbox", null);
            this.m_checkbox_music.text_horizontal_alignment = EPositioning.eCenter;
            this.m_checkbox_music.rich_text = false;
            this.m_checkbox_music.font_name = "arial_bold";
            this.m_checkbox_music.font_size = 12;
            this.m_checkbox_music.font_style = FontStyle.Normal;
            this.m_checkbox_music.content_color = new Color32(0xcc, 0xcc, 0xcc, 0xff);
            this.m_checkbox_music.show_text_shadow = true;
            this.m_checkbox_music.shadow_color = new Color32(0, 0, 0, 0x7f);
            this.m_checkbox_music.shadow_offset = new Vector2(1f, 1f);
            this.m_checkbox_music.show_text_outline = false;
            this.m_checkbox_music.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = "checked", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/checkbox_active"), m_rectangle = new Rect(0f, 0f, 12f, 12f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter
            }, false);
            this.m_checkbox_music.addDisplayElement(new UGUI_DisplayElementBitmap { 
                m_state = "unchecked", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/settings/checkbox_inactive"), m_rectangle = new Rect(0f, 0f, 12f, 12f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eCenter
            }, false);
            // At 101 it sits 5 below its caption at 96.
            base.addRule(this.m_checkbox_music, new UGUI_RelativeLayout.RuleDescription {
                h_rule = EPositioning.eTop, v_rule = EPositioning.eTop, h_param = 150f, v_param = 101f
            });
        }

        /// <summary>
        /// Adds the window's own background and pattern bitmaps to the layout itself, not to a
        /// child. It runs from createChildren after the base set-up and before any child is added.
        /// </summary>
        private void decorateMe()
        {
            // Window background as a 3x3 bitmap under the empty state.
            UGUI_DisplayElement3x3Bitmap item = new UGUI_DisplayElement3x3Bitmap();
            item.m_state = string.Empty;
            item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg");
            // A 40x40 source rectangle, centred on both axes.
            item.m_rectangle = new Rect(0f, 0f, 40f, 40f);
            item.m_rule_h = EPositioning.eCenter;
            item.m_rule_v = EPositioning.eCenter;
            // Equal 7-pixel constants on each edge. Read as edge insets, they leave a 26x26 middle
            // in the 40x40 source (40 - 7 - 7).
            item.const_left = 7f;
            item.const_right = 7f;
            item.const_top = 7f;
            item.const_bottom = 7f;
            // Percentage sizing on both axes lets the background follow the 270x280 window instead
            // of staying 40x40.
            item.m_width_mode = ESizeMode.ePercentage;
            item.m_height_mode = ESizeMode.ePercentage;
            // Tiling is off on both axes, so the background image is not repeated.
            item.horizontal_tiling = false;
            item.vertical_tiling = false;
            base.addDisplayElement(item, false);
            // Decorative pattern strip across the top of the window, a resizable bitmap under the
            // empty state.
            UGUI_DisplayElementResizableBitmap bitmap2 = new UGUI_DisplayElementResizableBitmap();
            bitmap2.m_state = string.Empty;
            bitmap2.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern");
            // It starts at 9,9 to match the window padding and is 252 wide, which is 270 minus 9
            // on each side. That spans the padded width, and its 32 height covers the title band.
            bitmap2.m_rectangle = new Rect(9f, 9f, 252f, 32f);
            bitmap2.m_rule_h = EPositioning.eAbsolute;
            bitmap2.m_rule_v = EPositioning.eAbsolute;
            // Wrap mode on both axes, unlike the background's percentage mode.
            bitmap2.m_width_mode = ESizeMode.eWrap;
            bitmap2.m_height_mode = ESizeMode.eWrap;
            // Tiling is on in both directions, so the pattern texture repeats within the 252x32
            // area.
            bitmap2.horizontal_tiling = true;
            bitmap2.vertical_tiling = true;
            // Added after the background, so the window has two display elements before any child
            // exists.
            base.addDisplayElement(bitmap2, false);
        }
    }
}
