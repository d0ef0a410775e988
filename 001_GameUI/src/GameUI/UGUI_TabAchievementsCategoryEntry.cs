/*
 * Builds one fixed-size entry of an achievements category list as a relative layout.
 * createChildren runs the base first, then creates the entry's parts: a full-width icon, a
 * selection overlay that carries its own progress background and name plate, a progress badge
 * holding a count label and a tick icon, and a plain name plate. Each part is placed on its parent
 * by an addRule call. Stacking among the entry's direct children is set by zet_order: name plate
 * 0, overlay 1 and progress badge 2, with the icon left at its default. Every part is kept in a
 * public field, so other code can reach it after creation.
 */
using UnityEngine;
using UGUI;
using GameUI;

namespace GameUI
{
	/// <summary>
	/// The constructor sets the width to 250 and the height to 75, and the children's sizes are
	/// chosen to fit those numbers: the icon is 73 high and the overlay bitmap's source rectangle
	/// is 250 by 73.
	/// </summary>
	public class UGUI_TabAchievementsCategoryEntry : UGUI_RelativeLayout
	{
		public UGUI_DelayedIcon		m_icon_location;
		public UGUI_RelativeLayout	m_choosen_overlay;
		public UGUI_RelativeLayout	m_progress_layout;
		public UGUI_RelativeLayout	m_label_location_name_container;
		public UGUI_Component		m_choosen_progress_bg;
		public UGUI_RelativeLayout	m_choosen_label_location_name_container;
		public UGUI_HBox 			m_progress_hbox;
		public UGUI_Label 			m_progress_label;
		public UGUI_Icon 			m_progress_completed_icon;
		public UGUI_Label 			m_label_location_name;
		public UGUI_Label 			m_choosen_label_location_name;

		/// <summary>
		/// Sets the entry size and padding before createChildren runs; right padding 5 and top
		/// padding 2 are the only non-zero insets.
		/// </summary>
		public UGUI_TabAchievementsCategoryEntry() :base()
		{
			this.width = 250f;
			this.height = 75f;
			this.padding_left = 0f;
			this.padding_right = 5f;
			this.padding_top = 2f;
			this.padding_bottom = 0f;
		}
		
		public override void createChildren()
		{
			base.createChildren();

			decorateMe();
			
			// percent_width 100 makes the icon follow the entry's 250 px width, while its height
			// is fixed at 73, the same height as the overlay bitmap's source rectangle.
			this.m_icon_location = new UGUI_DelayedIcon();
			this.addChild( this.m_icon_location );
			this.m_icon_location.m_name = "m_icon_location";
			this.m_icon_location.percent_width = 100f;
			this.m_icon_location.height = 73f;
			this.m_icon_location.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture( string.Empty),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = string.Empty
			};
			this.m_icon_location.mode = UGUI_Icon.EMode.eZoom;
			
			// The overlay fills the whole entry at 100% by 100% and has zet_order 1, between the
			// name plate at 0 and the progress badge at 2. Its children repeat the progress
			// background and the name plate in the selected style.
			this.m_choosen_overlay = new UGUI_RelativeLayout();
			this.addChild( this.m_choosen_overlay );
			this.m_choosen_overlay.m_name = "m_choosen_overlay";
			this.m_choosen_overlay.percent_width = 100f;
			this.m_choosen_overlay.percent_height = 100f;
			this.m_choosen_overlay.zet_order = 1;
			// The selected background is a 3x3 bitmap cut from a 250 by 73 source rectangle with 5
			// px constants on each side. Its width follows the overlay by percentage, while its
			// height uses the explicit mode.
			this.m_choosen_overlay.addDisplayElement( new UGUI_DisplayElement3x3Bitmap{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/profil/profil_achievement_location_selected_bg" ),
				m_rectangle = new Rect( 0f, 0f, 250f, 73f ),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 5f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eExplicit,
				horizontal_tiling = false,
				vertical_tiling = false } );

			// This plain component exists only to draw the selected-state background behind the
			// progress badge. Its display element uses wrap mode on both axes, with a 62 by 21
			// source rectangle and 2 px constants.
			this.m_choosen_progress_bg = new UGUI_Component();
			this.m_choosen_overlay.addChild( this.m_choosen_progress_bg );
			this.m_choosen_progress_bg.m_name = "m_choosen_progress_bg";
			this.m_choosen_progress_bg.zet_order = 1;
			this.m_choosen_progress_bg.addDisplayElement( new UGUI_DisplayElement3x3Bitmap{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/profil/profil_location_progress_bg" ),
				m_rectangle = new Rect( 0f, 0f, 62f, 21f ),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 2f,
				const_right = 2f,
				const_top = 2f,
				const_bottom = 2f,
				m_width_mode = UGUI_Component.ESizeMode.eWrap,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false } );
			// Anchored to the overlay's right edge with an h_param of -89 and 2 px from the top.
			// Compare it with the rule for m_progress_layout, which places the badge from the
			// centre with +65 and also 2 px from the top.
			this.m_choosen_overlay.addRule( this.m_choosen_progress_bg, new UGUI_RelativeLayout.RuleDescription{ 
				h_rule = UGUI_Component.EPositioning.eRight, 
				v_rule = UGUI_Component.EPositioning.eTop, 
				h_param = -89f, 
				v_param = 2f } );

			// Selected name plate: 200 by 26 and centred horizontally at the top of the overlay.
			// It has the same size and rule as the unselected plate but uses the selected-name
			// texture.
			this.m_choosen_label_location_name_container = new UGUI_RelativeLayout();
			this.m_choosen_overlay.addChild( this.m_choosen_label_location_name_container );
			this.m_choosen_label_location_name_container.m_name = "m_choosen_label_location_name_container";
			this.m_choosen_label_location_name_container.width = 200f;
			this.m_choosen_label_location_name_container.height = 26f;
			this.m_choosen_label_location_name_container.addDisplayElement( new UGUI_DisplayElement3x3Bitmap{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/profil/profil_achievement_location_selected_name_bg" ),
				m_rectangle = new Rect( 0f, 0f, 16f, 26f ),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 5f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false } );
			this.m_choosen_overlay.addRule( this.m_choosen_label_location_name_container, new UGUI_RelativeLayout.RuleDescription{ 
				h_rule = UGUI_Component.EPositioning.eCenter, 
				v_rule = UGUI_Component.EPositioning.eTop, 
				h_param = 0f, 
				v_param = 0f } );
			
			// The label is 133 px wide inside the 200 px plate and clip_text is on. A name wider
			// than 133 px less the 5 px left padding is therefore cut off rather than widening the
			// plate.
			this.m_choosen_label_location_name = new UGUI_Label();
			this.m_choosen_label_location_name_container.addChild( this.m_choosen_label_location_name );
			this.m_choosen_label_location_name.m_name = "m_choosen_label_location_name";
			this.m_choosen_label_location_name.width = 133f;
			this.m_choosen_label_location_name.height = 26f;
			this.m_choosen_label_location_name.padding_left = 5f;
			this.m_choosen_label_location_name.padding_right = 0f;
			this.m_choosen_label_location_name.padding_top = 2f;
			this.m_choosen_label_location_name.padding_bottom = 0f;
			this.m_choosen_label_location_name.text = "PARK YELLOWSTONE PARK YELLOWSTON";
			this.m_choosen_label_location_name.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			this.m_choosen_label_location_name.rich_text = false;
			this.m_choosen_label_location_name.clip_text = true;
			this.m_choosen_label_location_name.max_lines = 0;
			// applyDefinition applies the shared size-18 font definition first, and font_size is
			// then assigned 18 after it, so this explicit value is the one in effect after both
			// calls.
			LHFonts.applyDefinition(this.m_choosen_label_location_name, LHFonts.LHFont_Dimensions.FontSize_18 );
			this.m_choosen_label_location_name.font_size = 18;
			// Left-aligned and vertically centred in its plate, with no offsets.
			this.m_choosen_label_location_name_container.addRule( this.m_choosen_label_location_name, new UGUI_RelativeLayout.RuleDescription{ 
				h_rule = UGUI_Component.EPositioning.eLeft, 
				v_rule = UGUI_Component.EPositioning.eCenter, 
				h_param = 0f, 
				v_param = 0f } );
			
			// Progress badge region, 60 by 23, with the highest zet_order (2) among the entry's
			// direct children. Its rule places it 65 px right of centre and 2 px below the top.
			this.m_progress_layout = new UGUI_RelativeLayout();
			this.addChild( this.m_progress_layout );
			this.m_progress_layout.m_name = "m_progress_layout";
			this.m_progress_layout.width = 60f;
			this.m_progress_layout.height = 23f;
			this.m_progress_layout.zet_order = 2;
			this.addRule( this.m_progress_layout, new UGUI_RelativeLayout.RuleDescription{ 
				h_rule = UGUI_Component.EPositioning.eCenter, 
				v_rule = UGUI_Component.EPositioning.eTop, 
				h_param = 65f, 
				v_param = 2f } );
			
			// The hbox wraps to its two children, the count label and the tick icon. It is centred
			// in the badge and shifted 2 px to the left.
			this.m_progress_hbox = new UGUI_HBox();
			this.m_progress_layout.addChild( this.m_progress_hbox );
			this.m_progress_hbox.m_name = "m_progress_hbox";
			this.m_progress_hbox.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_progress_hbox.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_progress_layout.addRule( this.m_progress_hbox, new UGUI_RelativeLayout.RuleDescription{ 
				h_rule = UGUI_Component.EPositioning.eCenter, 
				v_rule = UGUI_Component.EPositioning.eCenter, 
				h_param = -2f, 
				v_param = 0f } );
			
			// The count label also wraps to its text, so the hbox grows with longer counts.
			// Clipping is off, so the text is not cut at the badge's 60 px width.
			this.m_progress_label = new UGUI_Label();
			this.m_progress_hbox.addChild( this.m_progress_label );
			this.m_progress_label.m_name = "m_progress_label";
			this.m_progress_label.width_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_progress_label.height_mode = UGUI_Component.ESizeMode.eWrap;
			this.m_progress_label.text = "20/20";
			this.m_progress_label.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_progress_label.rich_text = false;
			this.m_progress_label.clip_text = false;
			this.m_progress_label.max_lines = 0;
			LHFonts.applyDefinition(this.m_progress_label, LHFonts.LHFont_Dimensions.FontSize_18 );
			this.m_progress_label.font_size = 18;
			
			// The tick icon is 15 by 15. It has a 10 px left gap from the count, a negative top
			// padding of -2, and uses eOriginal mode for its texture.
			this.m_progress_completed_icon = new UGUI_Icon();
			this.m_progress_hbox.addChild( this.m_progress_completed_icon );
			this.m_progress_completed_icon.m_name = "m_progress_completed_icon";
			this.m_progress_completed_icon.width = 15f;
			this.m_progress_completed_icon.height = 15f;
			this.m_progress_completed_icon.padding_left = 10f;
			this.m_progress_completed_icon.padding_right = 0f;
			this.m_progress_completed_icon.padding_top = -2f;
			this.m_progress_completed_icon.padding_bottom = 0f;
			this.m_progress_completed_icon.icon_data = new SimpleGraphics.IconData
			{
				m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture( "GUI_Elements/profil/profil_location_progress_ok" ),
				m_uv = SimpleGraphics.IconData.RECT_STANDARD,
				m_name = "GUI_Elements/profil/profil_location_progress_ok"
			};
			this.m_progress_completed_icon.mode = UGUI_Icon.EMode.eOriginal;

			// Unselected name plate with the same 200 by 26 size and top-centre rule as the
			// selected one. It has zet_order 0, the lowest of the entry's children, and uses the
			// championship name background.
			this.m_label_location_name_container = new UGUI_RelativeLayout();
			this.addChild( this.m_label_location_name_container );
			this.m_label_location_name_container.m_name = "m_label_location_name_container";
			this.m_label_location_name_container.width = 200f;
			this.m_label_location_name_container.height = 26f;
			this.m_label_location_name_container.zet_order = 0;
			this.m_label_location_name_container.addDisplayElement( new UGUI_DisplayElement3x3Bitmap{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/championship/championship_locaton_name_bg" ),
				m_rectangle = new Rect( 0f, 0f, 16f, 26f ),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 5f,
				const_right = 5f,
				const_top = 5f,
				const_bottom = 5f,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false } );
			this.addRule( this.m_label_location_name_container, new UGUI_RelativeLayout.RuleDescription{ 
				h_rule = UGUI_Component.EPositioning.eCenter, 
				v_rule = UGUI_Component.EPositioning.eTop, 
				h_param = 0f, 
				v_param = 0f } );
			
			// Unlike the selected label, this label sets its font name, size, style, colour and
			// shadow and outline flags directly instead of calling LHFonts.applyDefinition. The
			// text is white, with shadow and outline both off.
			this.m_label_location_name = new UGUI_Label();
			this.m_label_location_name_container.addChild( this.m_label_location_name );
			this.m_label_location_name.m_name = "m_label_location_name";
			this.m_label_location_name.width = 133f;
			this.m_label_location_name.height = 26f;
			this.m_label_location_name.padding_left = 5f;
			this.m_label_location_name.padding_right = 0f;
			this.m_label_location_name.padding_top = 2f;
			this.m_label_location_name.padding_bottom = 0f;
			this.m_label_location_name.text = "PARK YELLOWSTONE PARK YELLOWSTO0N";
			this.m_label_location_name.text_horizontal_alignment = UGUI_Component.EPositioning.eLeft;
			this.m_label_location_name.rich_text = false;
			this.m_label_location_name.clip_text = true;
			this.m_label_location_name.max_lines = 0;
			this.m_label_location_name.font_name = "BEBASNEUE";
			this.m_label_location_name.font_size = 18;
			this.m_label_location_name.font_style = FontStyle.Normal;
			this.m_label_location_name.content_color = new Color32( 255, 255, 255, 255 );
			this.m_label_location_name.show_text_shadow = false;
			this.m_label_location_name.shadow_color = new Color32( 0, 0, 0, 255 );
			this.m_label_location_name.shadow_offset = new Vector2( 0f, 0f );
			this.m_label_location_name.show_text_outline = false;
			this.m_label_location_name_container.addRule( this.m_label_location_name, new UGUI_RelativeLayout.RuleDescription{ 
				h_rule = UGUI_Component.EPositioning.eLeft, 
				v_rule = UGUI_Component.EPositioning.eCenter, 
				h_param = 0f, 
				v_param = 0f } );
		}
		
		private void decorateMe()
		{
			return;
		}
	}
}
