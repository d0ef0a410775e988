/*
 * Builds, in one pass of createChildren, the fixed widget tree for a 930 by 568 window about a
 * locked location. The header has two landscape icons on either side of a title and description.
 * The middle panel has instructions, a requirements row and the share, request and invite buttons.
 * The footer holds a congratulation label and a pay button with its amount. Each widget is
 * created, attached to its parent, named, sized and styled, then placed by a RuleDescription on a
 * relative layout or given a weight in a box.
 */
using UnityEngine;
using UGUI;
using Model;

namespace GameUI
{
	/// <summary>
	/// Root relative layout whose single child, m_window, carries all the content and is centred in
	/// it by a rule.
	/// </summary>
	public class UGUI_LocationGateWindow : UGUI_RelativeLayout
	{
		/// <summary>
		/// The root gets the same 930 by 568 size as m_window, so centring m_window with zero
		/// offsets leaves no margin on any side.
		/// </summary>
		public UGUI_LocationGateWindow()
		{
			width = 930.0f;
			height = 568.0f;
		}

		public override void createChildren()
		{
			// Runs the base class setup before any child is added to this layout.
			base.createChildren();

			decorateMe();

			// Outer panel that holds the header, the middle panel and the footer; its 9 px padding
			// is set on all four sides before its children are placed by rules.
			m_window = new UGUI_RelativeLayout();
			addChild(m_window);
			m_window.m_name = "m_window";
			m_window.width = 930.0f;
			m_window.height = 568.0f;
			m_window.padding_left = 9.0f;
			m_window.padding_right = 9.0f;
			m_window.padding_top = 9.0f;
			m_window.padding_bottom = 9.0f;

			// Window background, added first as a 3x3 bitmap with 10 px edge constants and
			// percentage width and height, so it follows the panel size; the empty m_state makes
			// it the element for the default state.
			m_window.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),
				m_rectangle = new Rect(0, 0, 256, 256),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eCenter,
				const_left = 10.0f,
				const_right = 10.0f,
				const_top = 10.0f,
				const_bottom = 10.0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			// Patterned strip across the top of the window, tiled in both directions, wrap-sized,
			// with a 610 by 180 rectangle starting 10 px down; the header widgets placed below sit
			// over it.
			m_window.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
				m_rectangle = new Rect(0, 10, 610, 180),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eTop,
				m_width_mode = ESizeMode.eWrap,
				m_height_mode = ESizeMode.eWrap,
				horizontal_tiling = true,
				vertical_tiling = true
			});

			// Centres m_window in the root with no horizontal or vertical offset.
			addRule(m_window, 
			        new RuleDescription()
			        {
						h_rule = EPositioning.eCenter,
						v_rule = EPositioning.eCenter,
						h_param = 0.0f,
						v_param = 0.0f
			});

			// The left and right landscape icons have the same 208 by 180 size and eOriginal mode
			// and are pinned to the top-left and top-right corners of m_window; no image is
			// assigned to either of them here.
			m_icon_landscape_left = new UGUI_DelayedIcon();
			m_window.addChild(m_icon_landscape_left);
			m_icon_landscape_left.m_name = "m_icon_landscape_left";
			m_icon_landscape_left.width = 208.0f;
			m_icon_landscape_left.height = 180.0f;
			m_icon_landscape_left.mode = UGUI_Icon.EMode.eOriginal;

			m_window.addRule(m_icon_landscape_left, 
			                 new RuleDescription()
			                 {
								h_rule = EPositioning.eLeft,
								v_rule = EPositioning.eTop,
								h_param = 0.0f,
								v_param = 0.0f
			});

			m_icon_landscape_right = new UGUI_DelayedIcon();
			m_window.addChild(m_icon_landscape_right);
			m_icon_landscape_right.m_name = "m_icon_landscape_right";
			m_icon_landscape_right.width = 208.0f;
			m_icon_landscape_right.height = 180.0f;
			m_icon_landscape_right.mode = UGUI_Icon.EMode.eOriginal;

			m_window.addRule(m_icon_landscape_right, 
			                 new RuleDescription()
			                 {
								h_rule = EPositioning.eRight,
								v_rule = EPositioning.eTop,
								h_param = 0.0f,
								v_param = 0.0f
			});

			// Header column, 450 by 182, centred at the top between the two landscape icons. Its
			// three children stack as 60 (title row) + 2 (separator) + 100 (description) = 162 px,
			// which fits inside the 182.
			m_box_title_and_description = new UGUI_VBox();
			m_window.addChild(m_box_title_and_description);
			m_box_title_and_description.m_name = "m_box_title_and_description";
			m_box_title_and_description.width = 450.0f;
			m_box_title_and_description.height = 182.0f;

			m_window.addRule(m_box_title_and_description, 
			                 new RuleDescription()
			                 {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eTop,
								h_param = 0.0f,
								v_param = 0.0f
			});

			// Title row whose width wraps to the lock icon and the two labels, centred by
			// auto_layout with no gaps between them.
			m_box_title = new UGUI_HBox();
			m_box_title_and_description.addChild(m_box_title);
			m_box_title.m_name = "m_box_title";
			m_box_title.width_mode = ESizeMode.eWrap;
			m_box_title.height = 60.0f;
			m_box_title.gaps = 0.0f;
			m_box_title.auto_layout = EPositioning.eCenter;

			m_icon_locked = new UGUI_Icon();
			m_box_title.addChild(m_icon_locked);
			m_icon_locked.m_name = "m_icon_locked";
			m_icon_locked.width_mode = ESizeMode.eWrap;
			m_icon_locked.height = 60.0f;
			m_icon_locked.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/location_locked");
			m_icon_locked.mode = UGUI_Icon.EMode.eOriginal;

			// Each title-row child is weighted right after it is added: 0 for the lock icon, 10
			// for the status label and 20 for the location name. Keep these values in step if
			// children are added or reordered.
			m_box_title.addWeight(m_icon_locked, 0);

			m_label_location_locked = new UGUI_Label();
			m_box_title.addChild(m_label_location_locked);
			m_label_location_locked.m_name = "m_label_location_locked";
			m_label_location_locked.width_mode = ESizeMode.eWrap;
			m_label_location_locked.height_mode = ESizeMode.eWrap;
			m_label_location_locked.padding_left = 16.0f;
			m_label_location_locked.padding_right = 8.0f;
			m_label_location_locked.padding_top = 6.0f;
			m_label_location_locked.padding_bottom = 0.0f;
			// Localized header text at 36 pt in red (Color32 255, 32, 20), larger than the 26 pt
			// location name beside it; the 16 px left padding keeps it apart from the lock icon.
			m_label_location_locked.text = Common.GetText("location.gate.title");
			m_label_location_locked.text_horizontal_alignment = EPositioning.eCenter;
			m_label_location_locked.rich_text = false;
			m_label_location_locked.font_name = "bebasneue";
			m_label_location_locked.font_size = 36;
			m_label_location_locked.font_style = FontStyle.Normal;
			m_label_location_locked.content_color = new Color32(0xFF, 0x20, 0x14, 0xFF);
			m_label_location_locked.show_text_shadow = false;
			m_label_location_locked.shadow_color = new Color32(0x00, 0x00, 0x00, 0xFF);
			m_label_location_locked.shadow_offset = new Vector2(0.0f, -1.0f);
			m_label_location_locked.show_text_outline = false;

			m_box_title.addWeight(m_label_location_locked, 10);
			
			m_label_location_name = new UGUI_Label();
			m_box_title.addChild(m_label_location_name);
			m_label_location_name.m_name = "m_label_location_name";
			m_label_location_name.padding_left = 0.0f;
			m_label_location_name.padding_right = 0.0f;
			m_label_location_name.padding_top = 11.0f;
			m_label_location_name.padding_bottom = 0.0f;
			// The location name is a literal string, not a Common.GetText key. Its top padding is
			// 11 px, against 6 px on the 36 pt status label next to it.
			m_label_location_name.text = "TRANSYLWANIA";
			m_label_location_name.text_horizontal_alignment = EPositioning.eCenter;
			m_label_location_name.rich_text = false;
			m_label_location_name.clip_text = false;
			m_label_location_name.max_lines = 0;
			m_label_location_name.font_name = "bebasneue";
			m_label_location_name.font_size = 26;
			m_label_location_name.font_style = FontStyle.Normal;
			m_label_location_name.content_color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
			m_label_location_name.show_text_shadow = true;
			m_label_location_name.shadow_color = new Color32(0x00, 0x00, 0x00, 0xFF);
			m_label_location_name.shadow_offset = new Vector2(0.0f, -1.0f);
			m_label_location_name.show_text_outline = false;

			m_box_title.addWeight(m_label_location_name, 20);

			// Thin 450 by 2 rule between the title row and the description, drawn in eStretch mode
			// so its texture spans the full column width.
			m_separator_title_and_description = new UGUI_Icon();
			m_box_title_and_description.addChild(m_separator_title_and_description);
			m_separator_title_and_description.m_name = "m_separator_title_and_description";
			m_separator_title_and_description.width = 450.0f;
			m_separator_title_and_description.height = 2.0f;
			m_separator_title_and_description.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header");
			m_separator_title_and_description.mode = UGUI_Icon.EMode.eStretch;

			// Only the separator (weight 10) and the description (weight 20) are weighted in the
			// column; the title row is added to it without a weight.
			m_box_title_and_description.addWeight(m_separator_title_and_description, 10);

			// The description fills the column width at 100 percent in a fixed 100 px height, and
			// its text is a literal set here rather than read through Common.GetText.
			m_label_description = new UGUI_Label();
			m_box_title_and_description.addChild(m_label_description);
			m_label_description.m_name = "m_label_description";
			m_label_description.percent_width = 100.0f;
			m_label_description.height = 100.0f;
			m_label_description.text = "Jakiś tekst zachęcający do odblokowania terenu pozyskując części mapy od znajomych.";
			m_label_description.text_horizontal_alignment = EPositioning.eCenter;
			m_label_description.rich_text = false;
			m_label_description.clip_text = false;
			m_label_description.max_lines = 0;
			m_label_description.font_name = "Arial";
			m_label_description.font_size = 14;
			m_label_description.font_style = FontStyle.Normal;
			m_label_description.content_color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
			m_label_description.show_text_shadow = false;
			m_label_description.shadow_color = new Color32(0x00, 0x00, 0x00, 0xFF);
			m_label_description.shadow_offset = new Vector2(0.0f, 0.0f);
			m_label_description.show_text_outline = false;

			m_box_title_and_description.addWeight(m_label_description, 20);

			// Middle panel spanning m_window's full width and 290 px tall. Its rule places it 186
			// px below the top, 4 px under the 182 px header column, so it ends at 186 + 290 =
			// 476.
			m_main = new UGUI_RelativeLayout();
			m_window.addChild(m_main);
			m_main.m_name = "m_main";
			m_main.x = 0.0f;
			m_main.y = 185.0f;
			m_main.percent_width = 100.0f;
			m_main.height = 290.0f;

			// separator
			m_main.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
				m_rectangle = new Rect(0, 35, 2, 2),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eTop,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			// Ornament under the separator line: the line starts at y 35 and is 2 px tall, so a
			// top of 37 puts this 17 by 9 bitmap directly beneath it.
			m_main.addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
				m_rectangle = new Rect(0, 37, 17, 9),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eTop,
			});
			
			// A matching 17 by 9 ornament anchored to the bottom edge of m_main with a -1 offset.
			m_main.addDisplayElement(new UGUI_DisplayElementBitmap()
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration_up"),
				m_rectangle = new Rect(0, -1, 17, 9),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eBottom,
			});


			m_window.addRule(m_main, 
			                 new RuleDescription()
			                 {
								h_rule = EPositioning.eLeft,
								v_rule = EPositioning.eTop,
								h_param = 0.0f,
								v_param = 186.0f
			});

			// Instruction label that wraps to its text and sits at the top centre of m_main, above
			// the separator at y 35. Its text is a literal English string, not a localized key.
			m_label_instructions = new UGUI_Label();
			m_main.addChild(m_label_instructions);
			m_label_instructions.m_name = "m_label_instructions";
			m_label_instructions.width_mode = ESizeMode.eWrap;
			m_label_instructions.height_mode = ESizeMode.eWrap;
			m_label_instructions.text = "unlock this location now";
			m_label_instructions.text_horizontal_alignment = EPositioning.eCenter;
			m_label_instructions.rich_text = false;
			m_label_instructions.clip_text = false;
			m_label_instructions.max_lines = 0;
			m_label_instructions.font_name = "bebasneue";
			m_label_instructions.font_size = 26;
			m_label_instructions.font_style = FontStyle.Normal;
			m_label_instructions.content_color = new Color32(0xFE, 0xFE, 0xFE, 0xFF);
			m_label_instructions.show_text_shadow = false;
			m_label_instructions.shadow_color = new Color32(0x00, 0x00, 0x00, 0xFF);
			m_label_instructions.shadow_offset = new Vector2(0.0f, 0.0f);
			m_label_instructions.show_text_outline = false;

			m_main.addRule(m_label_instructions, 
			               new RuleDescription()
			               {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eTop,
								h_param = 0.0f,
								v_param = 0.0f
			});

			// Share button, 320 by 54, with skins for the default, down and over states only; it
			// has no disabled skin.
			m_button_share = new UGUI_SoundButton();
			m_main.addChild(m_button_share);
			m_button_share.m_name = "m_button_share";
			m_button_share.width = 320.0f;
			m_button_share.height = 54.0f;
			m_button_share.text = Common.GetText("location.gate.ok.button");
			m_button_share.text_horizontal_alignment = EPositioning.eCenter;
			m_button_share.rich_text = false;
			m_button_share.font_name = "bebasneue";
			m_button_share.font_size = 38;
			m_button_share.font_style = FontStyle.Normal;
			m_button_share.content_color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
			m_button_share.show_text_shadow = true;
			m_button_share.shadow_color = new Color32(0x00, 0x00, 0x00, 0xFF);
			m_button_share.shadow_offset = new Vector2(0.0f, -1.0f);
			m_button_share.show_text_outline = false;

			// normal
			m_button_share.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button"),
				m_rectangle = new Rect(0, 0, 0, 0),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 5.0f,
				const_right = 5.0f,
				const_top = 5.0f,
				const_bottom = 5.0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			// down
			m_button_share.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			                                 {
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_down"),
				m_rectangle = new Rect(0, 0, 100, 100),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 5.0f,
				const_right = 5.0f,
				const_top = 5.0f,
				const_bottom = 5.0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			// over
			m_button_share.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_hover"),
				m_rectangle = new Rect(0, 0, 320, 54),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 5.0f,
				const_right = 5.0f,
				const_top = 5.0f,
				const_bottom = 5.0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			// Centred at the bottom of m_main, 70 px up. m_box_request_invite gets the same rule,
			// so the two occupy the same slot and overlap when both are shown.
			m_main.addRule(m_button_share, 
			               new RuleDescription()
			               {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eBottom,
								h_param = 0,
								v_param = -70.0f
			});

			// Requirements row, created empty here and sized by wrap in both directions, so its
			// size follows whatever children it is given; it sits 64 px below the top of m_main,
			// under the separator ornament.
			m_box_requirements = new UGUI_HBox();
			m_main.addChild(m_box_requirements);
			m_box_requirements.m_name = "m_box_requirements";
			m_box_requirements.width_mode = ESizeMode.eWrap;
			m_box_requirements.height_mode = ESizeMode.eWrap;
			m_box_requirements.gaps = 0.0f;
			m_box_requirements.auto_layout = EPositioning.eCenter;

			m_main.addRule(m_box_requirements, 
			               new RuleDescription()
			               {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eTop,
								h_param = 0.0f,
								v_param = 64.0f
			});

			// Row for the request and invite controls, 54 px tall like the buttons, with 32 px
			// between its children.
			m_box_request_invite = new UGUI_HBox();
			m_main.addChild(m_box_request_invite);
			m_box_request_invite.m_name = "m_box_request_invite";
			m_box_request_invite.width_mode = ESizeMode.eWrap;
			m_box_request_invite.height = 54.0f;
			m_box_request_invite.gaps = 32.0f;
			m_box_request_invite.auto_layout = EPositioning.eCenter;

			m_main.addRule(m_box_request_invite, 
			               new RuleDescription()
			               {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eBottom,
								h_param = 0.0f,
								v_param = -70.0f
			});

			// Container for the request button, the same 320 by 54 as the button so the button
			// fills it; it gets weight 20 against 10 for the invite container added after it.
			m_request_button_or_tooltip = new UGUI_RelativeLayout();
			m_box_request_invite.addChild(m_request_button_or_tooltip);
			m_request_button_or_tooltip.m_name = "m_request_button_or_tooltip";
			m_request_button_or_tooltip.width = 320.0f;
			m_request_button_or_tooltip.height = 54.0f;

			m_box_request_invite.addWeight(m_request_button_or_tooltip, 20);

			// Request button with blue versions of the share button's default, down and over
			// skins, plus a disabled skin that neither the share nor the pay button has.
			m_button_request = new UGUI_SoundButton();
			m_request_button_or_tooltip.addChild(m_button_request);
			m_button_request.m_name = "m_button_request";
			m_button_request.width = 320.0f;
			m_button_request.height = 54.0f;
			m_button_request.text = Common.GetText("location.gate.failed.button");
			m_button_request.text_horizontal_alignment = EPositioning.eCenter;
			m_button_request.rich_text = false;
			m_button_request.font_name = "bebasneue";
			m_button_request.font_size = 38;
			m_button_request.font_style = FontStyle.Normal;
			m_button_request.content_color = new Color32(0xFF, 0xFF, 0xFF, 0xFF);
			m_button_request.show_text_shadow = true;
			m_button_request.shadow_color = new Color32(0x00, 0x00, 0x00, 0xFF);
			m_button_request.shadow_offset = new Vector2(0.0f, -1.0f);
			m_button_request.show_text_outline = false;

			// normal
			m_button_request.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			                                   {
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_blue"),
				m_rectangle = new Rect(0, 0, 0, 0),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 5.0f,
				const_right = 5.0f,
				const_top = 5.0f,
				const_bottom = 5.0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});
			
			// down
			m_button_request.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			                                   {
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_blue_down"),
				m_rectangle = new Rect(0, 0, 100, 100),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 5.0f,
				const_right = 5.0f,
				const_top = 5.0f,
				const_bottom = 5.0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});
			
			// over
			m_button_request.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			                                   {
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_blue_hover"),
				m_rectangle = new Rect(0, 0, 320, 54),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 5.0f,
				const_right = 5.0f,
				const_top = 5.0f,
				const_bottom = 5.0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			// disabled
			m_button_request.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			                                   {
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_blue_disabled"),
				m_rectangle = new Rect(0, 0, 0, 0),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute,
				const_left = 5.0f,
				const_right = 5.0f,
				const_top = 5.0f,
				const_bottom = 5.0f,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			// Second container in the row, also 320 by 54. With two 320 px containers and a 32 px
			// gap, the row wraps to 320 + 32 + 320 = 672 px, within m_window's 930 width.
			m_invite_button_or_tooltip = new UGUI_RelativeLayout();
			m_box_request_invite.addChild(m_invite_button_or_tooltip);
			m_invite_button_or_tooltip.m_name = "m_invite_button_or_tooltip";
			m_invite_button_or_tooltip.width = 320.0f;
			m_invite_button_or_tooltip.height = 54.0f;

			m_box_request_invite.addWeight(m_invite_button_or_tooltip, 10);

			// The invite button gets only its localized text, alignment and rich_text flag here.
			// Unlike the request button, no size, font or skin is set for it in this method, and
			// no rule places it inside its container.
			m_button_invite = new UGUI_ButtonInvite();
			m_invite_button_or_tooltip.addChild(m_button_invite);
			m_button_invite.m_name = "m_button_invite";
			m_button_invite.text = Common.GetText("location.gate.failed.invite.button");
			m_button_invite.text_horizontal_alignment = EPositioning.eCenter;
			m_button_invite.rich_text = false;

			// Footer spanning m_window's full width, 75 px tall and anchored bottom-left by its
			// rule. Its background is the same tiled pattern as the header strip, sized by
			// percentage to fill the footer.
			m_footer = new UGUI_RelativeLayout();
			m_window.addChild(m_footer);
			m_footer.m_name = "m_footer";
			m_footer.percent_width = 100.0f;
			m_footer.height = 75.0f;
			
			m_footer.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			                                 {
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
				m_rectangle = new Rect(0, 0, 100, 100),
				m_rule_h = EPositioning.eCenter,
				m_rule_v = EPositioning.eTop,
				m_width_mode = ESizeMode.ePercentage,
				m_height_mode = ESizeMode.ePercentage,
				horizontal_tiling = true,
				vertical_tiling = true
			});

			m_window.addRule(m_footer, 
			                 new RuleDescription()
			                 {
								h_rule = EPositioning.eLeft,
								v_rule = EPositioning.eBottom,
								h_param = 0.0f,
								v_param = 0.0f
			});

			// The congratulation label fills the whole footer, so it overlaps the pay button that
			// is centred in the same area. rich_text is set to true only on this widget in the
			// window.
			m_congrats = new UGUI_Label();
			m_footer.addChild(m_congrats);
			m_congrats.m_name = "m_congrats";
			m_congrats.percent_width = 100.0f;
			m_congrats.percent_height = 100.0f;
			m_congrats.text = Common.GetText("location.gate.congrats");
			m_congrats.text_horizontal_alignment = EPositioning.eCenter;
			m_congrats.rich_text = true;
			m_congrats.font_name = "";
			m_congrats.font_size = 14;
			m_congrats.font_style = FontStyle.Normal;

			// Pay button, 240 by 42, centred in the footer. The 108 px right padding leaves 240 -
			// 108 = 132 px for the caption on the left, and m_pay_amount is anchored on the
			// button's right side.
			m_button_pay = new UGUI_SoundButton();
			m_footer.addChild(m_button_pay);
			m_button_pay.m_name = "m_button_pay";
			m_button_pay.width = 240.0f;
			m_button_pay.height = 42.0f;
			m_button_pay.padding_left = 0.0f;
			m_button_pay.padding_right = 108.0f;
			m_button_pay.padding_top = 4.0f;
			m_button_pay.padding_bottom = 0.0f;
			m_button_pay.text = Common.GetText("location.gate.pay.button");
			m_button_pay.text_horizontal_alignment = EPositioning.eCenter;
			m_button_pay.rich_text = false;
			m_button_pay.font_name = "bebasneue";
			m_button_pay.font_size = 24;
			m_button_pay.font_style = FontStyle.Normal;
			// Dark caption with a yellow shadow; its shadow offset is +1, against -1 on the share
			// and request buttons.
			m_button_pay.content_color = new Color32(0x21, 0x0F, 0x01, 0xFF);
			m_button_pay.show_text_shadow = true;
			m_button_pay.shadow_color = new Color32(0xE1, 0xC6, 0x17, 0xFF);
			m_button_pay.shadow_offset = new Vector2(0.0f, 1.0f);
			m_button_pay.show_text_outline = false;

			// normal
			m_button_pay.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_unlock"),
				m_rectangle = new Rect(0, 0, 240, 42),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5.0f,
				const_right = 5.0f,
				const_top = 5.0f,
				const_bottom = 5.0f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});
			
			// down
			m_button_pay.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_unlock_down"),
				m_rectangle = new Rect(0, 0, 240, 42),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5.0f,
				const_right = 5.0f,
				const_top = 5.0f,
				const_bottom = 5.0f,
				m_width_mode = UGUI_Component.ESizeMode.eWrap,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			});
			
			// over
			m_button_pay.addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_unlock_hover"),
				m_rectangle = new Rect(0, 0, 0, 0),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5.0f,
				const_right = 5.0f,
				const_top = 5.0f,
				const_bottom = 5.0f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});

			m_footer.addRule(m_button_pay, 
			                 new RuleDescription()
			                 {
								h_rule = EPositioning.eCenter,
								v_rule = EPositioning.eCenter,
								h_param = 0.0f,
								v_param = 0.0f
			});

			// The amount label is a child of the button, not the footer, so it is laid out with
			// the button. Its eRight rule with a 90 px parameter places it on the button's right
			// side, in the area the right padding keeps free of the caption.
			m_pay_amount = new UGUI_Label();
			m_button_pay.addChild(m_pay_amount);
			m_pay_amount.m_name = "m_pay_amount";
			// Literal amount text; no localization key is used for it.
			m_pay_amount.text = "100";
			m_pay_amount.text_horizontal_alignment = EPositioning.eCenter;
			m_pay_amount.rich_text = false;
			m_pay_amount.clip_text = false;
			m_pay_amount.max_lines = 0;
			m_pay_amount.font_name = "bebasneue";
			m_pay_amount.font_size = 24;
			m_pay_amount.font_style = FontStyle.Normal;
			m_pay_amount.content_color = new Color32(0x00, 0x00, 0x00, 0xFF);
			m_pay_amount.show_text_shadow = false;
			m_pay_amount.shadow_color = new Color32(0x00, 0x00, 0x00, 0xFF);
			m_pay_amount.shadow_offset = new Vector2(0.0f, 0.0f);
			m_pay_amount.show_text_outline = false;

			m_button_pay.addRule(m_pay_amount, 
			                     new RuleDescription()
			                     {
								h_rule = EPositioning.eRight,
								v_rule = EPositioning.eCenter,
								h_param = 90.0f,
								v_param = 0.0f
			});
			
		}

		private void decorateMe()
		{
		}

		/// <summary>
		/// References to every widget built in createChildren. Each is null until that method runs,
		/// so any code that reads these fields must run after it.
		/// </summary>
		public UGUI_RelativeLayout m_window;
		public UGUI_Icon m_icon_locked;
		public UGUI_Label m_label_location_locked;
		public UGUI_Label m_label_location_name;
		public UGUI_HBox m_box_title;
		public UGUI_Icon m_separator_title_and_description;
		public UGUI_Label m_label_description;
		public UGUI_Label m_label_instructions;
		public UGUI_SoundButton m_button_share;
		public UGUI_HBox m_box_requirements;
		public UGUI_HBox m_box_request_invite;
		public UGUI_Label m_congrats;
		public UGUI_SoundButton m_button_pay;
		public UGUI_Label m_pay_amount;
		public UGUI_DelayedIcon m_icon_landscape_left;
		public UGUI_DelayedIcon m_icon_landscape_right;
		public UGUI_VBox m_box_title_and_description;
		public UGUI_RelativeLayout m_main;
		public UGUI_RelativeLayout m_footer;
		public UGUI_RelativeLayout m_request_button_or_tooltip;
		public UGUI_RelativeLayout m_invite_button_or_tooltip;
		public UGUI_SoundButton m_button_request;
		public UGUI_ButtonInvite m_button_invite;
	}
}
