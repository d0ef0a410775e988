/*
 * Builds two UGUI components for a ranking screen: a fixed-size table row and a tab header. The
 * constructors set only size (and, for the row, position); children are built later in
 * createChildren, which calls the base first, then paints separator bitmaps through decorateMe,
 * then creates each child, adds it and configures it. Children are placed with addRule against the
 * parent's left, right, centre or bottom, and the row's column offsets are chosen to fall between
 * the separator x positions drawn in decorateMe. The tab holds a single centred label next to two
 * separator bitmaps at its left edge.
 */
using UGUI;
using UnityEngine;
using GameUI;

namespace GameUI
{
	/// <summary>
	/// One ranking table row of 880 by 59 units; its columns are the animal (0–210), player
	/// (212–388), weapon (390–580), points (582–750) and a button region, divided by the separators
	/// from decorateMe.
	/// </summary>
	public class UGUI_MainRankingRecord : UGUI_RelativeLayout
	{
		public UGUI_DelayedIcon m_icon_animal;
		public UGUI_VBox m_vbox_animal_name;
		public UGUI_Icon m_icon_player;
		public UGUI_Label m_label_player_name;
		public UGUI_DelayedWeaponIcon m_icon_weapon;
		public UGUI_HBox m_hbox_points;
		public UGUI_ButtonSmallGreenRanking m_button_more;
		public UGUI_Icon m_icon_bottom_line;
		/// <summary>
		/// Empty-text labels with zet_order 100, which no other child here sets; each is sized to
		/// span one column of the row.
		/// </summary>
		public UGUI_Label m_label_to_click_animal;
		public UGUI_Label m_label_to_click_points;
		public UGUI_Icon m_icon_crown;
		public UGUI_Label m_label_animal_name;
		public UGUI_Label m_label_points;
		public UGUI_Label m_label_points_name;

		/// <summary>
		/// Only geometry is set here; children do not exist until createChildren runs.
		/// </summary>
		public UGUI_MainRankingRecord ()
		{			
			x = 10;
			y = 10;
			width = 880;
			height = 59;
		}

		/// <summary>
		/// Separator bitmaps are added before any child, and every child is passed to addChild
		/// before its properties and its rule are set.
		/// </summary>
		public override void createChildren()
		{
			base.createChildren ();
			decorateMe ();

			m_icon_animal = new UGUI_DelayedIcon ();
			addChild (m_icon_animal);
			
			m_icon_animal.m_name = "m_icon_animal";
			m_icon_animal.width = 53;
			m_icon_animal.height = 53;
			// Anchored at the left edge; a 53-high icon in the 59-high row leaves 3 units above
			// and below when centred.
			addRule(m_icon_animal, new RuleDescription {h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0});
			
			m_vbox_animal_name = new UGUI_VBox ();
			addChild (m_vbox_animal_name);
			
			m_vbox_animal_name.m_name = "m_vbox_animal_name";
			m_vbox_animal_name.width_mode = ESizeMode.eWrap;
			m_vbox_animal_name.height_mode = ESizeMode.eWrap;
			m_vbox_animal_name.gaps = 0;
			m_vbox_animal_name.auto_layout = EPositioning.eLeft;
			// Starts 78 units in, past the 53-wide animal icon, and wraps to its content, so it
			// must stay narrower than the 132 units left before the separator at 210.
			addRule(m_vbox_animal_name, new RuleDescription {h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 78, v_param = 0});
			

			m_icon_crown = new UGUI_Icon ();
			m_vbox_animal_name.addChild (m_icon_crown);
			
			m_icon_crown.m_name = "m_icon_crown";
			m_icon_crown.width_mode = ESizeMode.eWrap;
			m_icon_crown.height_mode = ESizeMode.eWrap;
			// Wrap sizing with eOriginal mode lets the crown take the texture's own size, which in
			// turn grows the wrapping vbox.
			m_icon_crown.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/crown");
			m_icon_crown.mode = UGUI_Icon.EMode.eOriginal;
			
			m_label_animal_name = new UGUI_Label ();
			m_vbox_animal_name.addChild (m_label_animal_name);
			
			m_label_animal_name.m_name = "m_label_animal_name";
			m_label_animal_name.width = 130;
			m_label_animal_name.height = 28;
			
			m_label_animal_name.text = "WŚCIEKŁY SKURWODAKTYL";
			m_label_animal_name.text_horizontal_alignment = EPositioning.eLeft;
			m_label_animal_name.rich_text = false;
			m_label_animal_name.clip_text = true;
			// With a fixed 130 width, clipping and one line, a long animal name is cut rather than
			// wrapped.
			m_label_animal_name.max_lines = 1;
			
			m_label_animal_name.font_name = "bebasneue";
			m_label_animal_name.font_size = 18;
			m_label_animal_name.font_style = FontStyle.Normal;
			m_label_animal_name.content_color = new Color32(255, 255, 255, 255);
			m_label_animal_name.show_text_shadow = false;
			m_label_animal_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_animal_name.shadow_offset = new Vector2(0, 0);
			m_label_animal_name.show_text_outline = false;
			// The label gets weight 2 in the vbox, while the crown gets none.
			m_vbox_animal_name.addWeight(m_label_animal_name, 2);

			m_icon_player = new UGUI_Icon ();
			addChild (m_icon_player);
			
			m_icon_player.m_name = "m_icon_player";
			m_icon_player.width = 48;
			m_icon_player.height = 48;
			// Placed at 222, 10 units past the right edge of the separator at 210–212.
			addRule(m_icon_player, new RuleDescription {h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 222, v_param = 0});
			
			m_label_player_name = new UGUI_Label ();
			addChild (m_label_player_name);
			
			m_label_player_name.m_name = "m_label_player_name";
			m_label_player_name.width = 110;
			// Full row height with max_lines 2 allows the name to wrap onto a second line; 275 +
			// 110 ends at 385, just before the separator at 388.
			m_label_player_name.height = 59;

			m_label_player_name.text = "TOMASZ PRZYKLADOWY";
			m_label_player_name.text_horizontal_alignment = EPositioning.eLeft;
			m_label_player_name.rich_text = false;
			m_label_player_name.clip_text = true;
			m_label_player_name.max_lines = 2;

			m_label_player_name.font_name = "BEBASNEUE";
			m_label_player_name.font_size = 18;
			m_label_player_name.font_style = FontStyle.Normal;
			m_label_player_name.content_color = new Color32(255, 255, 255, 255);
			m_label_player_name.show_text_shadow = false;
			m_label_player_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_player_name.shadow_offset = new Vector2(0, 0);
			m_label_player_name.show_text_outline = false;
			addRule(m_label_player_name, new RuleDescription {h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 275, v_param = 0});
			
			m_icon_weapon = new UGUI_DelayedWeaponIcon ();
			addChild (m_icon_weapon);
			m_icon_weapon.m_name = "m_icon_weapon";

			m_icon_weapon.width = 182;
			m_icon_weapon.height = 56;

			// 394 + 182 ends at 576, so the weapon image fits between the separators at 390 and
			// 580.
			addRule(m_icon_weapon, new RuleDescription {h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 394, v_param = 0});
			
			m_hbox_points = new UGUI_HBox ();
			addChild (m_hbox_points);
			
			m_hbox_points.m_name = "m_hbox_points";
			m_hbox_points.width_mode = ESizeMode.eWrap;
			m_hbox_points.height_mode = ESizeMode.eWrap;
			m_hbox_points.gaps = 10;
			m_hbox_points.auto_layout = EPositioning.eCenter;
			// Centred with offset 230: on the 880-wide row the centre line is 440, so the box
			// centre lands near 670, inside the points column between 580 and 750.
			addRule(m_hbox_points, new RuleDescription {h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 230, v_param = 0});
			
			m_label_points = new UGUI_Label ();
			m_hbox_points.addChild (m_label_points);
			
			m_label_points.m_name = "m_label_points";
			m_label_points.x = 100;
			m_label_points.y = 100;
			// Wrap sizing lets the label width follow the digit count, so the hbox grows with the
			// number.
			m_label_points.width_mode = ESizeMode.eWrap;
			m_label_points.height_mode = ESizeMode.eWrap;
			
			m_label_points.text = "1000090";
			m_label_points.text_horizontal_alignment = EPositioning.eCenter;
			m_label_points.rich_text = false;
			m_label_points.clip_text = false;
			m_label_points.max_lines = 0;

			m_label_points.font_name = "bebasneue";
			m_label_points.font_size = 36;
			m_label_points.font_style = FontStyle.Normal;
			m_label_points.content_color = new Color32(255, 255, 255, 255);
			m_label_points.show_text_shadow = false;
			m_label_points.shadow_color = new Color32(0, 0, 0, 255);
			m_label_points.shadow_offset = new Vector2(0, 0);
			m_label_points.show_text_outline = false;
			
			m_label_points_name = new UGUI_Label ();
			m_hbox_points.addChild (m_label_points_name);
			
			m_label_points_name.m_name = "m_label_points_name";
			m_label_points_name.x = 100;
			m_label_points_name.y = 100;
			m_label_points_name.width_mode = ESizeMode.eWrap;
			m_label_points_name.height_mode = ESizeMode.eWrap;
			m_label_points_name.text = "pkt";
			m_label_points_name.text_horizontal_alignment = EPositioning.eCenter;
			m_label_points_name.rich_text = false;
			m_label_points_name.clip_text = false;
			m_label_points_name.max_lines = 0;

			m_label_points_name.font_name = "bebasneue";
			m_label_points_name.font_size = 18;
			m_label_points_name.font_style = FontStyle.Normal;
			// Grey, unlike the white number, and at half its font size.
			m_label_points_name.content_color = new Color32(138, 138, 138, 255);
			m_label_points_name.show_text_shadow = false;
			m_label_points_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_points_name.shadow_offset = new Vector2(0, 0);
			m_label_points_name.show_text_outline = false;
			
			// The unit label gets weight 10 in the hbox; the number label gets none.
			m_hbox_points.addWeight(m_label_points_name, 10);
			
			m_button_more = new UGUI_ButtonSmallGreenRanking ();
			addChild (m_button_more);
			
			m_button_more.m_name = "m_button_more";
			// Button text is looked up by key through Model.Common.GetText, not written inline.
			m_button_more.text = Model.Common.GetText("main.ranking.button.more");
			m_button_more.text_horizontal_alignment = EPositioning.eCenter;
			m_button_more.rich_text = false;
			// Anchored 16 units in from the right edge, inside the region past the last separator
			// at 750.
			addRule(m_button_more, new RuleDescription {h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = -16, v_param = 0});
			
			m_icon_bottom_line = new UGUI_Icon ();
			addChild (m_icon_bottom_line);
			
			m_icon_bottom_line.m_name = "m_icon_bottom_line";
			// percent_width 100 with eStretch mode stretches the 2-high separator texture across
			// the full row width, anchored to the bottom edge.
			m_icon_bottom_line.percent_width = 100;
			m_icon_bottom_line.height = 2;
			
			m_icon_bottom_line.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/separator_header");
			m_icon_bottom_line.mode = UGUI_Icon.EMode.eStretch;
			addRule(m_icon_bottom_line, new RuleDescription {h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = 0});
			
			m_label_to_click_animal = new UGUI_Label ();
			addChild (m_label_to_click_animal);
			
			m_label_to_click_animal.m_name = "m_label_to_click_animal";
			// 210 wide from the left edge, matching the animal column up to the first separator.
			m_label_to_click_animal.width = 210;
			m_label_to_click_animal.height = 56;
			m_label_to_click_animal.zet_order = 100;

			m_label_to_click_animal.text = "";
			m_label_to_click_animal.text_horizontal_alignment = EPositioning.eCenter;
			m_label_to_click_animal.rich_text = false;
			m_label_to_click_animal.clip_text = false;
			m_label_to_click_animal.max_lines = 0;

			m_label_to_click_animal.font_name = "bebasneue";
			m_label_to_click_animal.font_size = 14;
			m_label_to_click_animal.font_style = FontStyle.Normal;
			m_label_to_click_animal.content_color = new Color32(255, 255, 255, 255);
			m_label_to_click_animal.show_text_shadow = false;
			m_label_to_click_animal.shadow_color = new Color32(0, 0, 0, 255);
			m_label_to_click_animal.shadow_offset = new Vector2(0, 0);
			m_label_to_click_animal.show_text_outline = false;
			addRule(m_label_to_click_animal, new RuleDescription {h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0});

			m_label_to_click_points = new UGUI_Label ();
			addChild (m_label_to_click_points);
			
			m_label_to_click_points.m_name = "m_label_to_click_points";
			m_label_to_click_points.width = 170;
			m_label_to_click_points.height = 56;
			m_label_to_click_points.zet_order = 100;
			
			m_label_to_click_points.text = "";
			m_label_to_click_points.text_horizontal_alignment = EPositioning.eCenter;
			m_label_to_click_points.rich_text = false;
			m_label_to_click_points.clip_text = false;
			m_label_to_click_points.max_lines = 0;

			m_label_to_click_points.font_name = "bebasneue";
			m_label_to_click_points.font_size = 14;
			m_label_to_click_points.font_style = FontStyle.Normal;
			m_label_to_click_points.content_color = new Color32(255, 255, 255, 255);
			m_label_to_click_points.show_text_shadow = false;
			m_label_to_click_points.shadow_color = new Color32(0, 0, 0, 255);
			m_label_to_click_points.shadow_offset = new Vector2(0, 0);
			m_label_to_click_points.show_text_outline = false;
			// Anchored right with offset -130: the right edge sits at 880 - 130 = 750 and the 170
			// width reaches back to 580, matching the points column between the last two
			// separators.
			addRule(m_label_to_click_points, new RuleDescription {h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = -130, v_param = 0});
			
		}



		/// <summary>
		/// Draws four vertical separators, each 2 wide and 49 high, at absolute x 210, 388, 580 and
		/// 750; centred vertically in the 59-high row they leave 5 units above and below. Moving a
		/// column means moving its separator and the matching h_param values in createChildren
		/// together.
		/// </summary>
		private void decorateMe ()
		{
			addDisplayElement (new UGUI_DisplayElementBitmap{m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect (210, 0, 2, 49), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eCenter}, false);
			addDisplayElement (new UGUI_DisplayElementBitmap{m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect (388, 0, 2, 49), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eCenter}, false);
			addDisplayElement (new UGUI_DisplayElementBitmap{m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect (580, 0, 2, 49), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eCenter}, false);
			addDisplayElement (new UGUI_DisplayElementBitmap{m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common_new/table_separator"), m_rectangle = new Rect (750, 0, 2, 49), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eCenter}, false);
		}
	}

	/// <summary>
	/// A 160 by 50 tab header whose only child is a centred label.
	/// </summary>
	public class UGUI_MainRankingTab : UGUI_RelativeLayout
	{
		public UGUI_Label m_label;

		public UGUI_MainRankingTab()
		{

			width = 160;
			height = 50;
		}
		public override void createChildren()
		{
			base.createChildren ();
			decorateMe ();

			m_label  = new UGUI_Label ();
			addChild (m_label);

			m_label.m_name = "m_label";
			m_label.text="TAB";
			m_label.text_horizontal_alignment = EPositioning.eCenter;
			m_label.rich_text=false;
			m_label.clip_text=false;
			m_label.max_lines=0;

			// The font size is assigned after applyDefinition, so if that definition sets a size,
			// 22 still takes effect; swapping the two lines would change that.
			LHFonts.applyDefinition(m_label, 2);
			m_label.font_size = 22;
			addRule(m_label, new RuleDescription { h_rule=EPositioning.eCenter, v_rule=EPositioning.eCenter, h_param=0, v_param=0});

		}

		/// <summary>
		/// Both bitmaps sit at the tab's left edge and are 34 high, centred vertically; the 36-wide
		/// shadow is added before the 2-wide separator.
		/// </summary>
		private void decorateMe ()
		{

			addDisplayElement (new UGUI_DisplayElementBitmap{m_state=string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/chat/chat_topbar_separator_shadow"), m_rectangle=new Rect(1,0,36,34), m_rule_h=UGUI_Component.EPositioning.eAbsolute, m_rule_v=UGUI_Component.EPositioning.eCenter}	    ,false);
			addDisplayElement (new UGUI_DisplayElementBitmap{m_state=string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/chat/chat_topbar_separator"), m_rectangle=new Rect(0,0,2,34), m_rule_h=UGUI_Component.EPositioning.eAbsolute, m_rule_v=UGUI_Component.EPositioning.eCenter}	    ,false);
		}

	}
}
