/*
 * Builds a fixed 290 by 60 row for a primary upgrade stat. The row holds a name label, a value
 * label, a type icon and a small max label. It also holds four progress bars stacked in one
 * container, and a 50 by 50 info box on the right edge with an icon and a label over it. The
 * constructor sets only the row's size and padding, and createChildren creates every child. Each
 * child goes through the same steps: create it, addChild it to its parent, set its properties,
 * then register a RuleDescription on that same parent so the relative layout can place it. All
 * children are public fields that stay null until createChildren has run.
 */
using UGUI;
using UnityEngine;
using SimpleGraphics;


using UGUI;
using UnityEngine;
using SimpleGraphics;



namespace GameUI
{
		public class UGUI_ProgressPrimaryUpgradeNew : global::UGUI.UGUI_RelativeLayout
		{
				/// <summary>
				/// Stat name, 49 px in from the left edge, which keeps it clear of the type icon
				/// placed at 17.
				/// </summary>
				public global::UGUI.UGUI_Label m_label_name;
				/// <summary>
				/// Current value text, 53 px in from the right edge, which sits it just left of the
				/// 50 px info box anchored there.
				/// </summary>
				public global::UGUI.UGUI_Label m_label_progress;
				public global::UGUI.UGUI_Icon m_type_icon;
				/// <summary>
				/// Smaller grey label at the bottom right. Unlike the other labels, no width or
				/// height mode is set on it.
				/// </summary>
				public global::UGUI.UGUI_Label m_max_label;
				/// <summary>
				/// Wrap-sized holder for the four bars. The bars are children of this container
				/// rather than of the row, so their rules are added on the container.
				/// </summary>
				public global::UGUI.UGUI_RelativeLayout m_progress_bar_container;
				public global::UGUI.UGUI_RelativeLayout m_additional_info_container;
				/// <summary>
				/// The only bar that carries the track background bitmap. The red, orange and green
				/// bars have none and are drawn in the same rectangle.
				/// </summary>
				public global::UGUI.UGUI_ProgressBar m_progress_gray;

				/// <summary>
				/// Red, orange and green bars share the gray bar's 190 by 11 size and centered
				/// rule, so all four overlap. Each shows its own progress against its own
				/// progress_max.
				/// </summary>
				public global::UGUI.UGUI_ProgressBar m_progress_red;
				public global::UGUI.UGUI_ProgressBar m_progress_orange;
				public global::UGUI.UGUI_ProgressBar m_progress_green;
				public global::UGUI.UGUI_Icon m_additional_info_icon;
				public global::UGUI.UGUI_Label m_additional_info_label;

				/// <summary>
				/// Sets only the row's own box: 290 by 60, with 3 px padding on top and 8 px on the
				/// bottom.
				/// </summary>
				public UGUI_ProgressPrimaryUpgradeNew () : base()
				{
						width = 290;
						height = 60;
						padding_left = 0;
						padding_right = 0;
						padding_top = 3;
						padding_bottom = 8;

				}

				public override void createChildren ()
				{
						// Runs the inherited setup before any child of this row is added.
						base.createChildren ();

			
						// decorateMe has an empty body here, so this call adds nothing behind the
						// row.
						decorateMe ();

						m_label_name = new global::UGUI.UGUI_Label ();
						// The label is added to the row before its properties are set. The rule
						// registered after the property block is what positions it.
						addChild (m_label_name);
			
						m_label_name.m_name = "m_label_name";
						m_label_name.width_mode = ESizeMode.eWrap;
						m_label_name.height_mode = ESizeMode.eWrap;
			

						// Initial text, shown until other code assigns this public label's text.
						m_label_name.text = "obrażenia";
						m_label_name.text_horizontal_alignment = EPositioning.eCenter;
						m_label_name.rich_text = false;
						m_label_name.clip_text = false;
						m_label_name.max_lines = 0;
						m_label_name.font_name = "bebasneue";
						m_label_name.font_size = 16;
						m_label_name.font_style = FontStyle.Normal;
						m_label_name.content_color = new Color32 (255, 255, 255, 255);
						m_label_name.show_text_shadow = false;
						m_label_name.shadow_color = new Color32 (0, 0, 0, 255);
						m_label_name.shadow_offset = new Vector2 (0, 1);
						m_label_name.show_text_outline = false;

						// eLeft with h_param 49 offsets the label 49 px from the left. eTop with
						// v_param 0 keeps it on the top edge.
						base.addRule (m_label_name, new RuleDescription (){
								h_rule = EPositioning.eLeft,
								v_rule = EPositioning.eTop,
								h_param = 49,
								v_param = 0
						});

						m_label_progress = new global::UGUI.UGUI_Label ();
						addChild (m_label_progress);
			
						m_label_progress.m_name = "m_label_progress";
						m_label_progress.width_mode = ESizeMode.eWrap;
						m_label_progress.height_mode = ESizeMode.eWrap;
			
			
						m_label_progress.text = "55/100";
						m_label_progress.text_horizontal_alignment = EPositioning.eCenter;
						m_label_progress.rich_text = false;
						m_label_progress.clip_text = false;
						m_label_progress.max_lines = 0;
						m_label_progress.font_name = "bebasneue";
						m_label_progress.font_size = 16;
						m_label_progress.font_style = FontStyle.Normal;
						m_label_progress.content_color = new Color32 (255, 255, 255, 255);
						m_label_progress.show_text_shadow = false;
						m_label_progress.shadow_color = new Color32 (0, 0, 0, 255);
						m_label_progress.shadow_offset = new Vector2 (0, 1);
						m_label_progress.show_text_outline = false;

						// A negative h_param of -53 with eRight pulls the label 53 px in from the
						// right edge.
						base.addRule (m_label_progress, new RuleDescription (){
								h_rule = EPositioning.eRight,
								v_rule = EPositioning.eTop,
								h_param = -53,
								v_param = 0
						});

						m_type_icon = new UGUI_Icon ();
						addChild (m_type_icon);

						m_type_icon.m_name = "m_type_icon";
						m_type_icon.width_mode = ESizeMode.eWrap;
						m_type_icon.height_mode = ESizeMode.eWrap;
						// The same path string serves as the texture lookup key and as the icon's
						// m_name, so both must change together.
						m_type_icon.icon_data = new IconData () {
								m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture (
                    "GUI_Elements/equipment_new/equipment_weapon_modifier_damage"
                ), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/equipment_new/equipment_weapon_modifier_damage"
						};
						m_type_icon.mode = UGUI_Icon.EMode.eOriginal;

						// Anchored to the left at 17 px and shifted 7 px off the vertical center
						// by v_param -7.
						addRule (m_type_icon, new RuleDescription () {
								h_rule = EPositioning.eLeft,
								v_rule = EPositioning.eCenter,
								h_param = 17,
								v_param = -7
						});

						m_max_label = new UGUI_Label ();
						addChild (m_max_label);

						m_max_label.m_name = "m_max_label";
						// Initial text, shown until other code assigns this public label's text.
						m_max_label.text = "Max: 666";
						m_max_label.text_horizontal_alignment = EPositioning.eCenter;
						m_max_label.rich_text = false;
						m_max_label.clip_text = false;
						m_max_label.max_lines = 0;
						m_max_label.font_name = "bebasneue";
						m_max_label.font_size = 12;
						m_max_label.font_style = FontStyle.Normal;
						// Grey (138, 138, 138) at font size 12, against the white 16-size labels
						// above.
						m_max_label.content_color = new Color32 (138, 138, 138, 255);
						m_max_label.show_text_shadow = false;
						m_max_label.shadow_color = new Color32 (0, 0, 0, 255);
						m_max_label.shadow_offset = new Vector2 (0, 0);
						m_max_label.show_text_outline = false;

						// eBottom with v_param 2 places the label on the bottom edge. Its h_param
						// of -54 lines it up one pixel further in than the value label's -53.
						base.addRule (m_max_label, new RuleDescription () {
								h_rule = EPositioning.eRight,
								v_rule = EPositioning.eBottom,
								h_param = -54,
								v_param = 2
						}); 

						m_progress_bar_container = new UGUI_RelativeLayout ();
						addChild (m_progress_bar_container);

						m_progress_bar_container.m_name = "m_progress_bar_container";
						m_progress_bar_container.x = 0;
						m_progress_bar_container.y = 0;
						m_progress_bar_container.width_mode = ESizeMode.eWrap;
						m_progress_bar_container.height_mode = ESizeMode.eWrap;
			
						// Centered in the row with offsets of -2 horizontally and 2 vertically.
						base.addRule (m_progress_bar_container, new RuleDescription (){
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eCenter,
								h_param = -2,
								v_param = 2
						});

						m_progress_gray = new global::UGUI.UGUI_ProgressBar ();
						m_progress_bar_container.addChild (m_progress_gray);
			
						m_progress_gray.m_name = "m_progress_gray";
						// All four bars use 190 by 11 with 1/2/1/2 padding. A size change here
						// must be repeated on the other three bars and in the background rectangle
						// below.
						m_progress_gray.width = 190;
						m_progress_gray.height = 11;
						m_progress_gray.padding_left = 1;
						m_progress_gray.padding_right = 2;
						m_progress_gray.padding_top = 1;
						m_progress_gray.padding_bottom = 2;
						// In eCutOff mode, progress 66 against progress_max 100 gives a ratio of
						// 0.66. The four bars start at 66, 55, 50 and 40, so each bar added later
						// starts shorter than the one before it.
						m_progress_gray.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
						m_progress_gray.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get (
            "GUI_Elements/equipment_new/equipment_weapon_modifier_bar_gray"
        );
						m_progress_gray.m_progress_const_left_right = new Vector2 (0, 0);
						m_progress_gray.progress = 66;
						m_progress_gray.progress_max = 100;

						// The track background is attached only to the gray bar. Its rectangle (0,
						// 0, 190, 11) matches the bar's width and height exactly.
						m_progress_gray.addDisplayElement (new UGUI_DisplayElementBitmap () { 
								m_state = string.Empty, 
								icon_data = UGUI_Manager.layout_manager.m_textures_manager.get (
                        "GUI_Elements/equipment_new/equipment_weapon_modifier_bar_bg"
                ), 
								m_rectangle = new Rect (0, 0, 190, 11), 
								m_rule_h = EPositioning.eAbsolute, 
								m_rule_v = EPositioning.eAbsolute
						}, false);

						// Every bar in the container uses this centered rule with zero offsets,
						// which is what stacks them on one spot.
						m_progress_bar_container.addRule (m_progress_gray, new RuleDescription () {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eCenter,
								h_param = 0,
								v_param = 0
						});

						// Same geometry and mode as the gray bar; only the texture and the initial
						// progress of 55 differ.
						m_progress_red = new global::UGUI.UGUI_ProgressBar ();
						m_progress_bar_container.addChild (m_progress_red);
			
						m_progress_red.m_name = "m_progress_red";
						m_progress_red.width = 190;
						m_progress_red.height = 11;
						m_progress_red.padding_left = 1;
						m_progress_red.padding_right = 2;
						m_progress_red.padding_top = 1;
						m_progress_red.padding_bottom = 2;
						m_progress_red.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
						m_progress_red.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get (
            "GUI_Elements/equipment_new/equipment_weapon_modifier_bar_red"
        );
						m_progress_red.m_progress_const_left_right = new Vector2 (0, 0);
						m_progress_red.progress = 55;
						m_progress_red.progress_max = 100;

						m_progress_bar_container.addRule (m_progress_red, new RuleDescription () {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eCenter,
								h_param = 0,
								v_param = 0
						});

						// Same geometry and mode as the gray bar, with its own texture and an
						// initial progress of 50.
						m_progress_orange = new global::UGUI.UGUI_ProgressBar ();
						m_progress_bar_container.addChild (m_progress_orange);
			
						m_progress_orange.m_name = "m_progress_orange";
						m_progress_orange.width = 190;
						m_progress_orange.height = 11;
						m_progress_orange.padding_left = 1;
						m_progress_orange.padding_right = 2;
						m_progress_orange.padding_top = 1;
						m_progress_orange.padding_bottom = 2;
						m_progress_orange.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
						m_progress_orange.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get (
            "GUI_Elements/equipment_new/equipment_weapon_modifier_bar_orange"
        );
						m_progress_orange.m_progress_const_left_right = new Vector2 (0, 0);
						m_progress_orange.progress = 50;
						m_progress_orange.progress_max = 100;

						m_progress_bar_container.addRule (m_progress_orange, new RuleDescription () {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eCenter,
								h_param = 0,
								v_param = 0
						});

						// Same geometry and mode as the gray bar, with its own texture and an
						// initial progress of 40, the shortest of the four.
						m_progress_green = new global::UGUI.UGUI_ProgressBar ();
						m_progress_bar_container.addChild (m_progress_green);
			
						m_progress_green.m_name = "m_progress_green";
						m_progress_green.width = 190;
						m_progress_green.height = 11;
						m_progress_green.padding_left = 1;
						m_progress_green.padding_right = 2;
						m_progress_green.padding_top = 1;
						m_progress_green.padding_bottom = 2;
						m_progress_green.bar_display_mode = UGUI_ProgressBar.EBarDisplay.eCutOff;
						m_progress_green.icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get (
            "GUI_Elements/equipment_new/equipment_weapon_modifier_bar_green"
        );
						m_progress_green.m_progress_const_left_right = new Vector2 (0, 0);
						m_progress_green.progress = 40;
						m_progress_green.progress_max = 100;

						m_progress_bar_container.addRule (m_progress_green, new RuleDescription () {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eCenter,
								h_param = 0,
								v_param = 0
						});


						// A fixed 50 by 50 box rather than a wrap-sized one, so the icon and label
						// inside are centered in an area of known size.
						m_additional_info_container = new UGUI_RelativeLayout ();
						addChild (m_additional_info_container);

						m_additional_info_container.m_name = "m_additional_info_container";
						m_additional_info_container.x = 0;
						m_additional_info_container.y = 0;
						m_additional_info_container.width = 50;
						m_additional_info_container.height = 50;

						// eRight with h_param 0 puts the box flush on the right edge. This is why
						// the value and max labels use offsets near -50.
						addRule (m_additional_info_container, new RuleDescription () {
								h_rule = EPositioning.eRight,
								v_rule = EPositioning.eCenter,
								h_param = 0,
								v_param = 0
						});




						// The icon and the label below both use centered rules with zero offsets
						// inside the box, so the label sits on top of the icon's position.
						m_additional_info_icon = new global::UGUI.UGUI_Icon ();
						m_additional_info_container.addChild (m_additional_info_icon);
			
						m_additional_info_icon.m_name = "m_additional_info_icon";
						m_additional_info_icon.x = 0;
						m_additional_info_icon.y = 0;
						m_additional_info_icon.width_mode = ESizeMode.eWrap;
						m_additional_info_icon.height_mode = ESizeMode.eWrap;
						m_additional_info_icon.icon_data = new IconData () {
								m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture (
                    "GUI_Elements/equipment_new/equipment_weapon_modifier_empty"
                ), m_uv = IconData.RECT_STANDARD, m_name = "GUI_Elements/equipment_new/equipment_weapon_modifier_empty"
						};
						m_additional_info_icon.mode = UGUI_Icon.EMode.eOriginal;

						m_additional_info_container.addRule (m_additional_info_icon, new RuleDescription () {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eCenter,
								h_param = 0,
								v_param = 0
						});

						m_additional_info_label = new UGUI_Label ();
						m_additional_info_container.addChild (m_additional_info_label);

						m_additional_info_label.m_name = "m_additional_info_label";
						m_additional_info_label.x = 0;
						m_additional_info_label.y = 0;
						m_additional_info_label.width_mode = ESizeMode.eWrap;
						m_additional_info_label.height_mode = ESizeMode.eWrap;
						// Green (121, 176, 20) text at size 14, centered in the same box as the
						// icon.
						m_additional_info_label.text = "MAX";
						m_additional_info_label.text_horizontal_alignment = EPositioning.eCenter;
						m_additional_info_label.rich_text = false;
						m_additional_info_label.clip_text = false;
						m_additional_info_label.max_lines = 0;
						m_additional_info_label.font_name = "bebasneue";
						m_additional_info_label.font_size = 14;
						m_additional_info_label.font_style = FontStyle.Normal;
						m_additional_info_label.content_color = new Color32 (121, 176, 20, 255);
						m_additional_info_label.show_text_shadow = false;
						m_additional_info_label.shadow_color = new Color32 (0, 0, 0, 255);
						m_additional_info_label.shadow_offset = new Vector2 (0, 0);
						m_additional_info_label.show_text_outline = false;

						m_additional_info_container.addRule (m_additional_info_label, new RuleDescription () {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eCenter,
								h_param = 0,
								v_param = 0
						});


				}

				/// <summary>
				/// Empty body, so the call near the start of createChildren has no effect.
				/// </summary>
				private void decorateMe ()
				{
				}

		}
}
