/*
 * Builds a fixed-size result window for a hunted animal from nested layout widgets, and draws its
 * background, header band and separators straight onto the window. The constructor only sets the
 * 930 by 565 size and the 8-unit padding. createChildren then calls decorateMe and creates every
 * child in turn: it adds the child to its container, configures it, and then places it through
 * that same container. The widgets form a tree: the window holds the top-level boxes and panels,
 * those hold labels and icons, and the record panel holds a vertical column with a points row and
 * a badge group. Headings come from localized keys and value labels start with literal text; at
 * the end the window asks a relative-layout parent to center it.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	/// <summary>
	/// Window placed by fixed offsets from its own edges. Every widget it builds is kept in a
	/// public field, and all of those fields stay null until createChildren has run.
	/// </summary>
	public class UGUI_WindowShowHuntedAnimal : UGUI_RelativeLayout
	{
		/// <summary>
		/// Direct children of the window. Each one is added with addChild on the window and placed
		/// by a rule registered on the window itself.
		/// </summary>
		public UGUI_Label m_label_title;
		public UGUI_Label m_label_animal_title;
		public UGUI_Label m_label_result_title;
		/// <summary>
		/// Only its size and position are set in createChildren. Unlike the plain UGUI_Icon fields,
		/// it is given no icon_data in this method.
		/// </summary>
		public UGUI_DelayedIcon m_icon_animal;
		public UGUI_Label m_label_details_tile;
		public UGUI_RelativeLayout m_layout_organs;
		public UGUI_HBox m_hbox_animal_name;
		public UGUI_RelativeLayout m_layout_record;
		/// <summary>
		/// Shows the separator_decoration texture at original size, at the same top offset (269) as
		/// m_layout_organs.
		/// </summary>
		public UGUI_Icon m_icon_arrow_details;
		public UGUI_HBox m_hbox_animal_info;
		public UGUI_HBox m_hbox_details_weapon;
		public UGUI_HBox m_hbox_details_weight;
		public UGUI_HBox m_hbox_details_distance;
		public UGUI_HBox m_hbox_details_damage;
		public UGUI_ButtonShareBig m_button_share;

		/// <summary>
		/// Children of m_layout_organs, so their rules are registered on that panel rather than on
		/// the window.
		/// </summary>
		public UGUI_Label m_label_organs;
		/// <summary>
		/// This icon and m_icon_organs_fg have the same size and anchor and so overlap exactly.
		/// Only m_icon_organs_fg gets a zet_order, set to 10.
		/// </summary>
		public UGUI_DelayedIcon m_icon_organs;
		public UGUI_DelayedIcon m_icon_organs_fg;

		/// <summary>
		/// Contents of the name row (label and crown) and of the info row (three stars, gender
		/// label, gender icon). m_vbox_record_resizable is the column inside m_layout_record.
		/// </summary>
		public UGUI_Label m_label_animal_name;
		public UGUI_Icon m_icon_animal_crown;
		public UGUI_VBox m_vbox_record_resizable;
		public UGUI_Icon m_icon_animal_star1;
		public UGUI_Icon m_icon_animal_star3;
		public UGUI_Icon m_icon_animal_star2;
		public UGUI_Label m_label_animal_gender;
		public UGUI_Icon m_icon_animal_gender;

		/// <summary>
		/// One title/value pair per detail row box. Titles are localized and gray (113); values are
		/// literal white text, and three of them use rich-text colour tags.
		/// </summary>
		public UGUI_Label m_label_detail_weapon_title;
		public UGUI_Label m_label_detail_weapon_name;
		public UGUI_Label m_label_detail_weight_title;
		public UGUI_Label m_label_detail_weight;
		public UGUI_Label m_label_detail_distance_title;
		public UGUI_Label m_label_detail_distance;
		public UGUI_Label m_label_detail_damage_title;
		public UGUI_Label m_label_detail_damage;

		/// <summary>
		/// Contents of the record column: the points row with its number and unit labels, and the
		/// badge group added to the same vertical box after it.
		/// </summary>
		public UGUI_RelativeLayout m_layout_record_points;
		public UGUI_RankingBadgeGroupHuntedAnimal m_layout_badges;
		public UGUI_Label m_label_points;
		public UGUI_Label m_label_points_pkt;

		/// <summary>
		/// The inner width left by this size and padding is 930 - 8 - 8 = 914. decorateMe
		/// hard-codes that width into every strip it draws, so a change to width or padding here
		/// also needs those rectangles updated.
		/// </summary>
		public UGUI_WindowShowHuntedAnimal() : base()
		{
			width = 930f;
			height = 565f;
			padding_left = 8f;
			padding_right = 8f;
			padding_top = 8f;
			padding_bottom = 8f;
		}
		
		/// <summary>
		/// base.createChildren runs first, then decorateMe, so the window's own display elements
		/// exist before any child is created. Every child follows the same order: construct,
		/// addChild, set name and look, then place it. Children of relative layouts are placed by
		/// addRule on that same layout. Children of HBox rows get an addWeight call or nothing. The
		/// two children of the vertical column get neither.
		/// </summary>
		public override void createChildren()
		{
			base.createChildren();

			decorateMe();

			// Window heading: localized, white, size 36, centered horizontally with v_param 5 from
			// the top rule.
			m_label_title = new UGUI_Label();
			addChild(m_label_title);
			m_label_title.m_name = "m_label_title";
			m_label_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_title.text = Model.Common.GetText("window.hunted.animal.title");
			m_label_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_title.rich_text = false;
			m_label_title.font_name = "bebasneue";
			m_label_title.font_size = 36;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(255, 255, 255, 255);
			m_label_title.show_text_shadow = false;
			m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_title.shadow_offset = new Vector2(0f, 0f);
			m_label_title.show_text_outline = false;
			// h_param 0 keeps the heading exactly on the horizontal center; only v_param moves it
			// down.
			addRule(m_label_title, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 0f,
					v_param = 5f
				}
			);
			// Both column headings share v_param 63. This one is offset -230 from the center and
			// the result heading below is offset +245, so they differ only in horizontal position.
			m_label_animal_title = new UGUI_Label();
			addChild(m_label_animal_title);
			m_label_animal_title.m_name = "m_label_animal_title";
			m_label_animal_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_animal_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_animal_title.text = Model.Common.GetText("window.hunted.animal.stats.title");
			m_label_animal_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_animal_title.rich_text = false;
			m_label_animal_title.font_name = "bebasneue";
			m_label_animal_title.font_size = 26;
			m_label_animal_title.font_style = FontStyle.Normal;
			m_label_animal_title.content_color = new Color32(113, 113, 113, 255);
			m_label_animal_title.show_text_shadow = false;
			m_label_animal_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_animal_title.shadow_offset = new Vector2(0f, 0f);
			m_label_animal_title.show_text_outline = false;
			addRule(m_label_animal_title, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = -230f,
					v_param = 63f
				}
			);
			// The right-hand heading, offset +245 from the center; its gray (113) and size 26
			// match the other section headings.
			m_label_result_title = new UGUI_Label();
			addChild(m_label_result_title);
			m_label_result_title.m_name = "m_label_result_title";
			m_label_result_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_result_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_result_title.text = Model.Common.GetText("window.hunted.animal.result.title");
			m_label_result_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_result_title.rich_text = false;
			m_label_result_title.font_name = "bebasneue";
			m_label_result_title.font_size = 26;
			m_label_result_title.font_style = FontStyle.Normal;
			m_label_result_title.content_color = new Color32(113, 113, 113, 255);
			m_label_result_title.show_text_shadow = false;
			m_label_result_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_result_title.shadow_offset = new Vector2(0f, 0f);
			m_label_result_title.show_text_outline = false;
			addRule(m_label_result_title, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 245f,
					v_param = 63f
				}
			);
			// Animal picture, 160 by 145, at left offset 3 and top offset 93, so it covers x 3 to
			// 163 relative to the left rule. The name row to its right starts at left offset 160.
			m_icon_animal = new UGUI_DelayedIcon();
			addChild(m_icon_animal);
			m_icon_animal.m_name = "m_icon_animal";
			m_icon_animal.width = 160f;
			m_icon_animal.height = 145f;
			addRule(m_icon_animal, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eLeft,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 3f,
					v_param = 93f
				}
			);
			// Heading for the detail rows, centered at top offset 230. decorateMe draws full-width
			// separators at y 234 and 275.
			m_label_details_tile = new UGUI_Label();
			addChild(m_label_details_tile);
			m_label_details_tile.m_name = "m_label_details_tile";
			m_label_details_tile.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_details_tile.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_details_tile.text = Model.Common.GetText("window.hunted.animal.details.title");
			m_label_details_tile.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_details_tile.rich_text = false;
			m_label_details_tile.font_name = "bebasneue";
			m_label_details_tile.font_size = 26;
			m_label_details_tile.font_style = FontStyle.Normal;
			m_label_details_tile.content_color = new Color32(113, 113, 113, 255);
			m_label_details_tile.show_text_shadow = false;
			m_label_details_tile.shadow_color = new Color32(0, 0, 0, 255);
			m_label_details_tile.shadow_offset = new Vector2(0f, 0f);
			m_label_details_tile.show_text_outline = false;
			addRule(m_label_details_tile, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 0f,
					v_param = 230f
				}
			);
			// Panel of 280 by 178 anchored to the right rule at -70 and top 269. m_layout_record
			// uses the same right offset, so the two panels line up on their right side.
			m_layout_organs = new UGUI_RelativeLayout();
			addChild(m_layout_organs);
			m_layout_organs.m_name = "m_layout_organs";
			m_layout_organs.width = 280f;
			m_layout_organs.height = 178f;
			// The background bitmap starts at (0,0) and has exactly the panel's 280 by 178 size,
			// so it fills the panel without scaling.
			m_layout_organs.addDisplayElement(new UGUI_DisplayElementBitmap()
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/animal_bg_decoration"),
					m_rectangle = new Rect(0f, 0f, 280f, 178f),
					m_rule_h = UGUI_Component.EPositioning.eAbsolute,
					m_rule_v = UGUI_Component.EPositioning.eAbsolute
				}, false);
			addRule(m_layout_organs, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eRight,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = -70f,
					v_param = 269f
				}
			);

			// Caption at 20 units below the panel top. rich_text is on, so the caption may carry
			// colour tags. createChildren sets this text once and does not change it afterwards.
			m_label_organs = new UGUI_Label();
			m_layout_organs.addChild(m_label_organs);
			m_label_organs.m_name = "m_label_organs";
			m_label_organs.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_organs.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_organs.text = "TRAFIENIE W PŁUCA";
			m_label_organs.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_organs.rich_text = true;
			m_label_organs.clip_text = false;
			m_label_organs.max_lines = 0;
			m_label_organs.font_name = "bebasneue";
			m_label_organs.font_size = 26;
			m_label_organs.font_style = FontStyle.Normal;
			m_label_organs.content_color = new Color32(255, 255, 255, 255);
			m_label_organs.show_text_shadow = false;
			m_label_organs.shadow_color = new Color32(0, 0, 0, 255);
			m_label_organs.shadow_offset = new Vector2(0f, 0f);
			m_label_organs.show_text_outline = false;
			m_layout_organs.addRule(m_label_organs, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 0f,
					v_param = 20f
				}
			);

			// Anchored bottom-center at 280 by 140 inside the 178-unit panel, which leaves 178 -
			// 140 = 38 units above it for the caption.
			m_icon_organs = new UGUI_DelayedIcon();
			m_layout_organs.addChild(m_icon_organs);
			m_icon_organs.m_name = "m_icon_organs";
			m_icon_organs.width = 280f;
			m_icon_organs.height = 140f;
			m_layout_organs.addRule(m_icon_organs, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eBottom,
					h_param = 0f,
					v_param = 0f
				}
			);

			// Same size and bottom-center anchor as m_icon_organs, so the two icons cover the same
			// area. zet_order 10 is the only setting that differs between them.
			m_icon_organs_fg = new UGUI_DelayedIcon();
			m_layout_organs.addChild(m_icon_organs_fg);
			m_icon_organs_fg.m_name = "m_icon_organs_fg";
			m_icon_organs_fg.width = 280f;
			m_icon_organs_fg.height = 140f;
			m_icon_organs_fg.zet_order = 10;
			m_layout_organs.addRule(m_icon_organs_fg, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eBottom,
					h_param = 0f,
					v_param = 0f
				}
			);

			// Name row, 280 by 62, with 9 units of top padding and 10-unit gaps between children;
			// auto_layout eCenter centers its content. It sits at left offset 160, top 102.
			m_hbox_animal_name = new UGUI_HBox();
			addChild(m_hbox_animal_name);
			m_hbox_animal_name.m_name = "m_hbox_animal_name";
			m_hbox_animal_name.width = 280f;
			m_hbox_animal_name.height = 62f;
			m_hbox_animal_name.padding_left = 0f;
			m_hbox_animal_name.padding_right = 0f;
			m_hbox_animal_name.padding_top = 9f;
			m_hbox_animal_name.padding_bottom = 0f;
			m_hbox_animal_name.gaps = 10f;
			m_hbox_animal_name.auto_layout = UGUI_Component.EPositioning.eCenter;
			// Separator bitmap anchored to the row's bottom. Percentage width mode sizes it from
			// the row's width rather than from its 2 by 2 source rectangle.
			m_hbox_animal_name.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
					m_rectangle = new Rect(0f, 0f, 2f, 2f),
					m_rule_h = UGUI_Component.EPositioning.eAbsolute,
					m_rule_v = UGUI_Component.EPositioning.eBottom,
					m_width_mode = UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI_Component.ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false
				}, false);
			// Small 17 by 9 decoration fixed at x 60 under the left rule, independent of the name
			// text.
			m_hbox_animal_name.addDisplayElement(new UGUI_DisplayElementBitmap()
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
					m_rectangle = new Rect(60f, 0f, 17f, 9f),
					m_rule_h = UGUI_Component.EPositioning.eLeft,
					m_rule_v = UGUI_Component.EPositioning.eAbsolute
				}, false);
			addRule(m_hbox_animal_name, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eLeft,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 160f,
					v_param = 102f
				}
			);

			// Both size modes wrap the text, so the label's width follows the length of whatever
			// name is shown. No addWeight call is made for it.
			m_label_animal_name = new UGUI_Label();
			m_hbox_animal_name.addChild(m_label_animal_name);
			m_label_animal_name.m_name = "m_label_animal_name";
			m_label_animal_name.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_animal_name.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_animal_name.text = "WILK BIAŁY";
			m_label_animal_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_animal_name.rich_text = false;
			m_label_animal_name.clip_text = false;
			m_label_animal_name.max_lines = 0;
			m_label_animal_name.font_name = "bebasneue";
			m_label_animal_name.font_size = 36;
			m_label_animal_name.font_style = FontStyle.Normal;
			m_label_animal_name.content_color = new Color32(255, 255, 255, 255);
			m_label_animal_name.show_text_shadow = false;
			m_label_animal_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_animal_name.shadow_offset = new Vector2(0f, 0f);
			m_label_animal_name.show_text_outline = false;
			// Crown drawn at the texture's original size, registered with addWeight 10.
			m_icon_animal_crown = new UGUI_Icon();
			m_hbox_animal_name.addChild(m_icon_animal_crown);
			m_icon_animal_crown.m_name = "m_icon_animal_crown";
			m_icon_animal_crown.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_animal_crown.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_animal_crown.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/crown");
			m_icon_animal_crown.mode = UGUI_Icon.EMode.eOriginal;
			m_hbox_animal_name.addWeight(m_icon_animal_crown, 10);

			// x and y are set to 100 here, and the addRule call below then places the same panel
			// at right -70, top 102.
			m_layout_record = new UGUI_RelativeLayout();
			addChild(m_layout_record);
			m_layout_record.m_name = "m_layout_record";
			m_layout_record.x = 100f;
			m_layout_record.y = 100f;
			m_layout_record.width = 282f;
			m_layout_record.height = 125f;
			// Background bitmap exactly the panel's 282 by 125 size, plus a 17 by 9 decoration
			// centered on the panel's top edge.
			m_layout_record.addDisplayElement(new UGUI_DisplayElementBitmap()
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/record_bg"),
					m_rectangle = new Rect(0f, 0f, 282f, 125f),
					m_rule_h = UGUI_Component.EPositioning.eAbsolute,
					m_rule_v = UGUI_Component.EPositioning.eAbsolute
				}, false);
			m_layout_record.addDisplayElement(new UGUI_DisplayElementBitmap()
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
					m_rectangle = new Rect(0f, 0f, 17f, 9f),
					m_rule_h = UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI_Component.EPositioning.eTop
				}, false);
			// Right offset -70 matches m_layout_organs. Top 102 matches the name row's top offset
			// on the left side.
			addRule(m_layout_record, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eRight,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = -70f,
					v_param = 102f
				}
			);

			// Full-width column whose height wraps its content and which is centered both ways
			// inside the panel. The points row and badge group are therefore centered together
			// vertically, whatever height the badge group takes.
			m_vbox_record_resizable = new UGUI_VBox();
			m_layout_record.addChild(m_vbox_record_resizable);
			m_vbox_record_resizable.m_name = "m_vbox_record_resizable";
			m_vbox_record_resizable.percent_width = 100f;
			m_vbox_record_resizable.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_layout_record.addRule(m_vbox_record_resizable, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eCenter,
					h_param = 0f,
					v_param = 0f
				}
			);

			// Row of fixed 60-unit height at full column width, holding the score number and its
			// unit tag.
			m_layout_record_points = new UGUI_RelativeLayout();
			m_vbox_record_resizable.addChild(m_layout_record_points);
			m_layout_record_points.m_name = "m_layout_record_points";
			m_layout_record_points.percent_width = 100f;
			m_layout_record_points.height = 60f;
			// Score number, white, size 62, starting with literal text.
			m_label_points = new UGUI_Label();
			m_layout_record_points.addChild(m_label_points);
			m_label_points.m_name = "m_label_points";
			m_label_points.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_points.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_points.text = "800.32";
			m_label_points.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_points.rich_text = false;
			m_label_points.clip_text = false;
			m_label_points.max_lines = 0;
			m_label_points.font_name = "bebasneue";
			m_label_points.font_size = 62;
			m_label_points.font_style = FontStyle.Normal;
			m_label_points.content_color = new Color32(255, 255, 255, 255);
			m_label_points.show_text_shadow = false;
			m_label_points.shadow_color = new Color32(0, 0, 0, 255);
			m_label_points.shadow_offset = new Vector2(0f, 0f);
			m_label_points.show_text_outline = false;
			// Shifted 30 to the left of center, which leaves room on the right for the unit tag
			// anchored 15 in from the right rule.
			m_layout_record_points.addRule(m_label_points, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eCenter,
					h_param = -30f,
					v_param = 0f
				}
			);
			// Unit tag with a fixed 41 by 35 size. Its localized text is drawn in gray 127, the
			// same gray the rich-text value labels write as #7F7F7F (0x7F = 127).
			m_label_points_pkt = new UGUI_Label();
			m_layout_record_points.addChild(m_label_points_pkt);
			m_label_points_pkt.m_name = "m_label_points_pkt";
			m_label_points_pkt.width = 41f;
			m_label_points_pkt.height = 35f;
			m_label_points_pkt.text = Model.Common.GetText("score.pts.name");
			m_label_points_pkt.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_points_pkt.rich_text = false;
			m_label_points_pkt.font_name = "bebasneue";
			m_label_points_pkt.font_size = 18;
			m_label_points_pkt.font_style = FontStyle.Normal;
			m_label_points_pkt.content_color = new Color32(127, 127, 127, 255);
			m_label_points_pkt.show_text_shadow = false;
			m_label_points_pkt.shadow_color = new Color32(0, 0, 0, 255);
			m_label_points_pkt.shadow_offset = new Vector2(0f, 0f);
			m_label_points_pkt.show_text_outline = false;
			// Background bitmap centered on the tag with the tag's own 41 by 35 size, so it frames
			// the text exactly.
			m_label_points_pkt.addDisplayElement(new UGUI_DisplayElementBitmap()
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/quest_number_bg"),
					m_rectangle = new Rect(0f, 0f, 41f, 35f),
					m_rule_h = UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI_Component.EPositioning.eCenter
				}, false);
			m_layout_record_points.addRule(m_label_points_pkt, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eRight,
					v_rule = UGUI_Component.EPositioning.eCenter,
					h_param = -15f,
					v_param = 0f
				}
			);
			// Badge group added to the column after the points row. No size, weight or rule is set
			// for it in this method.
			m_layout_badges = new UGUI_RankingBadgeGroupHuntedAnimal();
			m_vbox_record_resizable.addChild(m_layout_badges);
			m_layout_badges.m_name = "m_layout_badges";
			// Decoration icon placed on the window's center line at top offset 269, the same top
			// as the organs panel.
			m_icon_arrow_details = new UGUI_Icon();
			addChild(m_icon_arrow_details);
			m_icon_arrow_details.m_name = "m_icon_arrow_details";
			m_icon_arrow_details.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_arrow_details.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_arrow_details.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration");
			m_icon_arrow_details.mode = UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_arrow_details, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 0f,
					v_param = 269f
				}
			);
			// Info row, 286 by 60, at left 152, top 165, with 10/30 side padding, 10-unit gaps and
			// centered content. It holds three stars, the gender label and the gender icon, in
			// that order of addChild.
			m_hbox_animal_info = new UGUI_HBox();
			addChild(m_hbox_animal_info);
			m_hbox_animal_info.m_name = "m_hbox_animal_info";
			m_hbox_animal_info.width = 286f;
			m_hbox_animal_info.height = 60f;
			m_hbox_animal_info.padding_left = 10f;
			m_hbox_animal_info.padding_right = 30f;
			m_hbox_animal_info.padding_top = 0f;
			m_hbox_animal_info.padding_bottom = 0f;
			m_hbox_animal_info.gaps = 10f;
			m_hbox_animal_info.auto_layout = UGUI_Component.EPositioning.eCenter;
			addRule(m_hbox_animal_info, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eLeft,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 152f,
					v_param = 165f
				}
			);
			// All three stars start with the star_empty texture at original size. They are added
			// in the order star1, star3, star2, with addWeight values 0, 3 and 2 in that same
			// order.
			m_icon_animal_star1 = new UGUI_Icon();
			m_hbox_animal_info.addChild(m_icon_animal_star1);
			m_icon_animal_star1.m_name = "m_icon_animal_star1";
			m_icon_animal_star1.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_animal_star1.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_animal_star1.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/star_empty");
			m_icon_animal_star1.mode = UGUI_Icon.EMode.eOriginal;
			m_hbox_animal_info.addWeight(m_icon_animal_star1, 0);
			m_icon_animal_star3 = new UGUI_Icon();
			m_hbox_animal_info.addChild(m_icon_animal_star3);
			m_icon_animal_star3.m_name = "m_icon_animal_star3";
			m_icon_animal_star3.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_animal_star3.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_animal_star3.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/star_empty");
			m_icon_animal_star3.mode = UGUI_Icon.EMode.eOriginal;
			m_hbox_animal_info.addWeight(m_icon_animal_star3, 3);
			m_icon_animal_star2 = new UGUI_Icon();
			m_hbox_animal_info.addChild(m_icon_animal_star2);
			m_icon_animal_star2.m_name = "m_icon_animal_star2";
			m_icon_animal_star2.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_animal_star2.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_animal_star2.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/star_empty");
			m_icon_animal_star2.mode = UGUI_Icon.EMode.eOriginal;
			m_hbox_animal_info.addWeight(m_icon_animal_star2, 2);
			// The only child of this row with percent_width 100. Its text is right-aligned,
			// literal, white, size 18, and it is registered with weight 3.
			m_label_animal_gender = new UGUI_Label();
			m_hbox_animal_info.addChild(m_label_animal_gender);
			m_label_animal_gender.m_name = "m_label_animal_gender";
			m_label_animal_gender.percent_width = 100f;
			m_label_animal_gender.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_animal_gender.text = "SAMIEC";
			m_label_animal_gender.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_animal_gender.rich_text = false;
			m_label_animal_gender.clip_text = false;
			m_label_animal_gender.max_lines = 0;
			m_label_animal_gender.font_name = "bebasneue";
			m_label_animal_gender.font_size = 18;
			m_label_animal_gender.font_style = FontStyle.Normal;
			m_label_animal_gender.content_color = new Color32(255, 255, 255, 255);
			m_label_animal_gender.show_text_shadow = false;
			m_label_animal_gender.shadow_color = new Color32(0, 0, 0, 255);
			m_label_animal_gender.shadow_offset = new Vector2(0f, 0f);
			m_label_animal_gender.show_text_outline = false;
			m_hbox_animal_info.addWeight(m_label_animal_gender, 3);
			// Gender icon, starting with the symbol_female texture at original size, registered
			// with weight 4.
			m_icon_animal_gender = new UGUI_Icon();
			m_hbox_animal_info.addChild(m_icon_animal_gender);
			m_icon_animal_gender.m_name = "m_icon_animal_gender";
			m_icon_animal_gender.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_animal_gender.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_icon_animal_gender.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/symbol_female");
			m_icon_animal_gender.mode = UGUI_Icon.EMode.eOriginal;
			m_hbox_animal_info.addWeight(m_icon_animal_gender, 4);
			// First of four detail rows, each 420 by 40 at left 20. Their top offsets are 281,
			// 322, 363 and 404, a step of 41 that leaves 1 unit between 40-unit rows.
			m_hbox_details_weapon = new UGUI_HBox();
			addChild(m_hbox_details_weapon);
			m_hbox_details_weapon.m_name = "m_hbox_details_weapon";
			m_hbox_details_weapon.width = 420f;
			m_hbox_details_weapon.height = 40f;
			m_hbox_details_weapon.padding_left = 20f;
			m_hbox_details_weapon.padding_right = 30f;
			m_hbox_details_weapon.padding_top = 0f;
			m_hbox_details_weapon.padding_bottom = 0f;
			// Header-separator strip along the row's bottom, sized by percentage width. The
			// weapon, weight and distance rows draw one; the damage row does not.
			m_hbox_details_weapon.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header"),
					m_rectangle = new Rect(0f, 0f, 2f, 2f),
					m_rule_h = UGUI_Component.EPositioning.eAbsolute,
					m_rule_v = UGUI_Component.EPositioning.eBottom,
					m_width_mode = UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI_Component.ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false
				}, false);
			addRule(m_hbox_details_weapon, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eLeft,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 20f,
					v_param = 281f
				}
			);

			// Title wraps to its text. The value label after it has percent_width 100, right
			// alignment and weight 10, so within the 20/30 padding the title sits at the left and
			// the value at the right.
			m_label_detail_weapon_title = new UGUI_Label();
			m_hbox_details_weapon.addChild(m_label_detail_weapon_title);
			m_label_detail_weapon_title.m_name = "m_label_detail_weapon_title";
			m_label_detail_weapon_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_detail_weapon_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_detail_weapon_title.text = Model.Common.GetText("window.hunted.animal.details.weapon");
			m_label_detail_weapon_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_detail_weapon_title.rich_text = false;
			m_label_detail_weapon_title.font_name = "bebasneue";
			m_label_detail_weapon_title.font_size = 18;
			m_label_detail_weapon_title.font_style = FontStyle.Normal;
			m_label_detail_weapon_title.content_color = new Color32(113, 113, 113, 255);
			m_label_detail_weapon_title.show_text_shadow = false;
			m_label_detail_weapon_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_detail_weapon_title.shadow_offset = new Vector2(0f, 0f);
			m_label_detail_weapon_title.show_text_outline = false;
			// Weapon value, literal text with rich_text off, so it has no colour markup, unlike
			// the other three values.
			m_label_detail_weapon_name = new UGUI_Label();
			m_hbox_details_weapon.addChild(m_label_detail_weapon_name);
			m_label_detail_weapon_name.m_name = "m_label_detail_weapon_name";
			m_label_detail_weapon_name.percent_width = 100f;
			m_label_detail_weapon_name.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_detail_weapon_name.text = "KARABIN N1A";
			m_label_detail_weapon_name.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_detail_weapon_name.rich_text = false;
			m_label_detail_weapon_name.clip_text = false;
			m_label_detail_weapon_name.max_lines = 0;
			m_label_detail_weapon_name.font_name = "bebasneue";
			m_label_detail_weapon_name.font_size = 26;
			m_label_detail_weapon_name.font_style = FontStyle.Normal;
			m_label_detail_weapon_name.content_color = new Color32(255, 255, 255, 255);
			m_label_detail_weapon_name.show_text_shadow = false;
			m_label_detail_weapon_name.shadow_color = new Color32(0, 0, 0, 255);
			m_label_detail_weapon_name.shadow_offset = new Vector2(0f, 0f);
			m_label_detail_weapon_name.show_text_outline = false;
			m_hbox_details_weapon.addWeight(m_label_detail_weapon_name, 10);
			// Second detail row at top 322, 41 below the weapon row, configured the same way.
			m_hbox_details_weight = new UGUI_HBox();
			addChild(m_hbox_details_weight);
			m_hbox_details_weight.m_name = "m_hbox_details_weight";
			m_hbox_details_weight.width = 420f;
			m_hbox_details_weight.height = 40f;
			m_hbox_details_weight.padding_left = 20f;
			m_hbox_details_weight.padding_right = 30f;
			m_hbox_details_weight.padding_top = 0f;
			m_hbox_details_weight.padding_bottom = 0f;
			m_hbox_details_weight.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header"),
					m_rectangle = new Rect(0f, 0f, 2f, 2f),
					m_rule_h = UGUI_Component.EPositioning.eAbsolute,
					m_rule_v = UGUI_Component.EPositioning.eBottom,
					m_width_mode = UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI_Component.ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false
				}, false);
			addRule(m_hbox_details_weight, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eLeft,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 20f,
					v_param = 322f
				}
			);

			// Localized weight title in gray 113, size 18.
			m_label_detail_weight_title = new UGUI_Label();
			m_hbox_details_weight.addChild(m_label_detail_weight_title);
			m_label_detail_weight_title.m_name = "m_label_detail_weight_title";
			m_label_detail_weight_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_detail_weight_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_detail_weight_title.text = Model.Common.GetText("window.hunted.animal.details.weight");
			m_label_detail_weight_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_detail_weight_title.rich_text = false;
			m_label_detail_weight_title.font_name = "bebasneue";
			m_label_detail_weight_title.font_size = 18;
			m_label_detail_weight_title.font_style = FontStyle.Normal;
			m_label_detail_weight_title.content_color = new Color32(113, 113, 113, 255);
			m_label_detail_weight_title.show_text_shadow = false;
			m_label_detail_weight_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_detail_weight_title.shadow_offset = new Vector2(0f, 0f);
			m_label_detail_weight_title.show_text_outline = false;
			m_label_detail_weight = new UGUI_Label();
			m_hbox_details_weight.addChild(m_label_detail_weight);
			m_label_detail_weight.m_name = "m_label_detail_weight";
			m_label_detail_weight.percent_width = 100f;
			m_label_detail_weight.height_mode = UGUI_Component.ESizeMode.eWrap;
			// Number in the label's white and unit in #7F7F7F. rich_text must stay true, or Unity
			// shows the colour tags as literal characters.
			m_label_detail_weight.text = "54 <color=#7F7F7F>KG</color>";
			m_label_detail_weight.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_detail_weight.rich_text = true;
			m_label_detail_weight.clip_text = false;
			m_label_detail_weight.max_lines = 0;
			m_label_detail_weight.font_name = "bebasneue";
			m_label_detail_weight.font_size = 26;
			m_label_detail_weight.font_style = FontStyle.Normal;
			m_label_detail_weight.content_color = new Color32(255, 255, 255, 255);
			m_label_detail_weight.show_text_shadow = false;
			m_label_detail_weight.shadow_color = new Color32(0, 0, 0, 255);
			m_label_detail_weight.shadow_offset = new Vector2(0f, 0f);
			m_label_detail_weight.show_text_outline = false;
			m_hbox_details_weight.addWeight(m_label_detail_weight, 10);
			// Third detail row at top 363, configured the same way as the two above.
			m_hbox_details_distance = new UGUI_HBox();
			addChild(m_hbox_details_distance);
			m_hbox_details_distance.m_name = "m_hbox_details_distance";
			m_hbox_details_distance.width = 420f;
			m_hbox_details_distance.height = 40f;
			m_hbox_details_distance.padding_left = 20f;
			m_hbox_details_distance.padding_right = 30f;
			m_hbox_details_distance.padding_top = 0f;
			m_hbox_details_distance.padding_bottom = 0f;
			m_hbox_details_distance.addDisplayElement(new UGUI_DisplayElementResizableBitmap()
				{
					m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header"),
					m_rectangle = new Rect(0f, 0f, 2f, 2f),
					m_rule_h = UGUI_Component.EPositioning.eAbsolute,
					m_rule_v = UGUI_Component.EPositioning.eBottom,
					m_width_mode = UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI_Component.ESizeMode.eWrap,
					horizontal_tiling = false,
					vertical_tiling = false
				}, false);
			addRule(m_hbox_details_distance, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eLeft,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 20f,
					v_param = 363f
				}
			);

			m_label_detail_distance_title = new UGUI_Label();
			m_hbox_details_distance.addChild(m_label_detail_distance_title);
			m_label_detail_distance_title.m_name = "m_label_detail_distance_title";
			m_label_detail_distance_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_detail_distance_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_detail_distance_title.text = Model.Common.GetText("window.hunted.animal.details.distance");
			m_label_detail_distance_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_detail_distance_title.rich_text = false;
			m_label_detail_distance_title.font_name = "bebasneue";
			m_label_detail_distance_title.font_size = 18;
			m_label_detail_distance_title.font_style = FontStyle.Normal;
			m_label_detail_distance_title.content_color = new Color32(113, 113, 113, 255);
			m_label_detail_distance_title.show_text_shadow = false;
			m_label_detail_distance_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_detail_distance_title.shadow_offset = new Vector2(0f, 0f);
			m_label_detail_distance_title.show_text_outline = false;
			m_label_detail_distance = new UGUI_Label();
			m_hbox_details_distance.addChild(m_label_detail_distance);
			m_label_detail_distance.m_name = "m_label_detail_distance";
			m_label_detail_distance.percent_width = 100f;
			m_label_detail_distance.height_mode = UGUI_Component.ESizeMode.eWrap;
			// Same number-plus-gray-unit rich-text form as the weight value, so rich_text is on
			// here too.
			m_label_detail_distance.text = "114 <color=#7F7F7F>M</color>";
			m_label_detail_distance.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_detail_distance.rich_text = true;
			m_label_detail_distance.clip_text = false;
			m_label_detail_distance.max_lines = 0;
			m_label_detail_distance.font_name = "bebasneue";
			m_label_detail_distance.font_size = 26;
			m_label_detail_distance.font_style = FontStyle.Normal;
			m_label_detail_distance.content_color = new Color32(255, 255, 255, 255);
			m_label_detail_distance.show_text_shadow = false;
			m_label_detail_distance.shadow_color = new Color32(0, 0, 0, 255);
			m_label_detail_distance.shadow_offset = new Vector2(0f, 0f);
			m_label_detail_distance.show_text_outline = false;
			m_hbox_details_distance.addWeight(m_label_detail_distance, 10);
			// Fourth detail row at top 404. Unlike the other three rows, it gets no
			// separator_header display element.
			m_hbox_details_damage = new UGUI_HBox();
			addChild(m_hbox_details_damage);
			m_hbox_details_damage.m_name = "m_hbox_details_damage";
			m_hbox_details_damage.width = 420f;
			m_hbox_details_damage.height = 40f;
			m_hbox_details_damage.padding_left = 20f;
			m_hbox_details_damage.padding_right = 30f;
			m_hbox_details_damage.padding_top = 0f;
			m_hbox_details_damage.padding_bottom = 0f;
			addRule(m_hbox_details_damage, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eLeft,
					v_rule = UGUI_Component.EPositioning.eTop,
					h_param = 20f,
					v_param = 404f
				}
			);

			m_label_detail_damage_title = new UGUI_Label();
			m_hbox_details_damage.addChild(m_label_detail_damage_title);
			m_label_detail_damage_title.m_name = "m_label_detail_damage_title";
			m_label_detail_damage_title.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_detail_damage_title.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_detail_damage_title.text = Model.Common.GetText("window.hunted.animal.details.damage");
			m_label_detail_damage_title.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_detail_damage_title.rich_text = false;
			m_label_detail_damage_title.font_name = "bebasneue";
			m_label_detail_damage_title.font_size = 18;
			m_label_detail_damage_title.font_style = FontStyle.Normal;
			m_label_detail_damage_title.content_color = new Color32(113, 113, 113, 255);
			m_label_detail_damage_title.show_text_shadow = false;
			m_label_detail_damage_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_detail_damage_title.shadow_offset = new Vector2(0f, 0f);
			m_label_detail_damage_title.show_text_outline = false;
			m_label_detail_damage = new UGUI_Label();
			m_hbox_details_damage.addChild(m_label_detail_damage);
			m_label_detail_damage.m_name = "m_label_detail_damage";
			m_label_detail_damage.percent_width = 100f;
			m_label_detail_damage.height_mode = UGUI_Component.ESizeMode.eWrap;
			// Third rich-text value using the same #7F7F7F unit tag, with weight 10 like the other
			// value labels.
			m_label_detail_damage.text = "189 <color=#7F7F7F>HP</color>";
			m_label_detail_damage.text_horizontal_alignment = UGUI_Component.EPositioning.eRight;
			m_label_detail_damage.rich_text = true;
			m_label_detail_damage.clip_text = false;
			m_label_detail_damage.max_lines = 0;
			m_label_detail_damage.font_name = "bebasneue";
			m_label_detail_damage.font_size = 26;
			m_label_detail_damage.font_style = FontStyle.Normal;
			m_label_detail_damage.content_color = new Color32(255, 255, 255, 255);
			m_label_detail_damage.show_text_shadow = false;
			m_label_detail_damage.shadow_color = new Color32(0, 0, 0, 255);
			m_label_detail_damage.shadow_offset = new Vector2(0f, 0f);
			m_label_detail_damage.show_text_outline = false;
			m_hbox_details_damage.addWeight(m_label_detail_damage, 10);
			// Share button with localized text. Only text, alignment and rich_text are set here;
			// no size is given in this method.
			m_button_share = new UGUI_ButtonShareBig();
			addChild(m_button_share);
			m_button_share.m_name = "m_button_share";
			m_button_share.text = Model.Common.GetText("window.hunted.animal.share");
			m_button_share.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_button_share.rich_text = false;
			// Centered on the bottom rule with v_param -24.
			addRule(m_button_share, new UGUI_RelativeLayout.RuleDescription()
				{
					h_rule = UGUI_Component.EPositioning.eCenter,
					v_rule = UGUI_Component.EPositioning.eBottom,
					h_param = 0f,
					v_param = -24f
				}
			);

			// Centers the whole window in its parent, but only when m_parent is already a
			// UGUI_RelativeLayout at the moment createChildren runs. If there is no parent yet, or
			// the parent is another type, no rule is added and the window keeps its current
			// position.
			UGUI_RelativeLayout parent = m_parent as UGUI_RelativeLayout;
			if (parent != null)
				parent.addRule(this, new UGUI_RelativeLayout.RuleDescription()
					{
						h_rule = UGUI_Component.EPositioning.eCenter,
						v_rule = UGUI_Component.EPositioning.eCenter,
						h_param = 0f,
						v_param = 0f
					}
				);
		}

		/// <summary>
		/// Adds the window's own display elements in window coordinates: a nine-slice background, a
		/// tiled header band and four full-width separators. Every strip starts at x 8 with width
		/// 914, the inner width left by the constructor's padding. Only the background uses
		/// percentage size modes, so only it follows a change of window size.
		/// </summary>
		private void decorateMe()
		{
			// Nine-slice background from a 256 by 256 source with 9-unit borders on each side.
			// Percentage width and height modes stretch it over the whole window.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),
				m_rectangle = new Rect(0f, 0f, 256f, 256f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 9f,
				const_right = 9f,
				const_top = 9f,
				const_bottom = 9f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			// Header band from y 8 to 63 (8 + 55), tiled in both directions rather than stretched.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
				m_rectangle = new Rect(8f, 8f, 914f, 55f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				m_width_mode = UGUI_Component.ESizeMode.eWrap,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = true,
				vertical_tiling = true
			}, false);
			// First of four 2-unit separators at y 108, 234, 275 and 454, each spanning x 8 to
			// 922.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
				m_rectangle = new Rect(8f, 108f, 914f, 2f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				m_width_mode = UGUI_Component.ESizeMode.eWrap,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			// Separator at y 234; the details heading uses top offset 230.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
				m_rectangle = new Rect(8f, 234f, 914f, 2f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				m_width_mode = UGUI_Component.ESizeMode.eWrap,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			// Separator at y 275, between that heading's 230 and the first detail row's top offset
			// of 281.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
				m_rectangle = new Rect(8f, 275f, 914f, 2f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				m_width_mode = UGUI_Component.ESizeMode.eWrap,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
			// Lowest separator at y 454 of the 565-unit window, above the share button anchored to
			// the bottom rule.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap()
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
				m_rectangle = new Rect(8f, 454f, 914f, 2f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				m_width_mode = UGUI_Component.ESizeMode.eWrap,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false
			}, false);
		}
	}
}
