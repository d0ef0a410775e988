/*
 * Builds a fixed-size recommendations window as a vertical stack: a red header bar, a description,
 * a row pairing a requirements widget with a weapon display, and a patterned strip holding the
 * play button. The VBox places the four children top to bottom in the order they are added.
 * decorateMe runs after the base createChildren and before any child is added, and puts the framed
 * window background on the window itself.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;
using GameUI;
using Model;
using Missions;

namespace GameUI
{
	public class UGUI_QuestRecommendationsWindow : UGUI_VBox
	{
		public UGUI_Label m_header_box;
		public UGUI_Label m_desc_box;
		public UGUI_HBox m_recommendations_box;
		public UGUI_RelativeLayout m_button_box;
		public UGUI_QuestRequirementsWidget m_requirements_widget;
		public UGUI_ItemDisplayWithDecoration m_weapon_display;
		public UGUI_ButtonYellowRectangleWithEnergy m_button_play;
	
		/// <summary>
		/// The 9-pixel padding on every side leaves an inner area of 914 by 368. The children are
		/// 60, 70, 144 and 90 high, 364 in total, which fits with 4 pixels to spare.
		/// </summary>
		public UGUI_QuestRecommendationsWindow()
		{
			width = 932;
			height = 386;
			padding_left = 9;
			padding_right = 9;
			padding_top = 9;
			padding_bottom = 9;
		}
		
	  	public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			m_header_box = new UGUI_Label();
			addChild( m_header_box );
			m_header_box.m_name = "m_header_box";
			m_header_box.x = 0;
			m_header_box.y = 0;
			m_header_box.percent_width = 100;
			m_header_box.height = 60;
			m_header_box.text = Model.Common.GetText("quest.recommendations.window.header.label", null);
			m_header_box.text_horizontal_alignment = EPositioning.eCenter;
			// Rich text is on for the header and the description, so markup in the localized
			// strings is interpreted; the labels in the other widgets turn it off.
			m_header_box.rich_text = true;
			m_header_box.font_name = "bebasneue";
			m_header_box.font_size = 36;
			m_header_box.font_style = FontStyle.Normal;
			m_header_box.content_color = new Color32( 0,0,0, 255 );
			m_header_box.show_text_shadow = false;
			m_header_box.shadow_color = new Color32( 0,0,0, 255 );
			m_header_box.shadow_offset = new Vector2( 0,0 );
			m_header_box.show_text_outline = false;
			// The red header bitmap uses a 912 by 60 region stretched to the label's full width.
			m_header_box.addDisplayElement( new UGUI_DisplayElementResizableBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/header_red" ), m_rectangle = new Rect( 0, 0, 912, 60 ), m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eCenter, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false }, false );
		
			m_desc_box = new UGUI_Label();
			addChild( m_desc_box );
			m_desc_box.m_name = "m_desc_box";
			m_desc_box.x = 0;
			m_desc_box.y = 0;
			m_desc_box.percent_width = 100;
			m_desc_box.height = 70;
			m_desc_box.text = Model.Common.GetText("quest.recommendations.window.desc.label", null);
			m_desc_box.text_horizontal_alignment = EPositioning.eCenter;
			m_desc_box.rich_text = true;
			m_desc_box.font_name = "arial";
			// Unlike the other labels, which use bebasneue at larger sizes, the description is set
			// in 14-point arial.
			m_desc_box.font_size = 14;
			m_desc_box.font_style = FontStyle.Normal;
			m_desc_box.content_color = new Color32( 255,255,255, 255 );
			m_desc_box.show_text_shadow = false;
			m_desc_box.shadow_color = new Color32( 0,0,0, 255 );
			m_desc_box.shadow_offset = new Vector2( 0,0 );
			m_desc_box.show_text_outline = false;
		
			m_recommendations_box = new UGUI_HBox();
			addChild( m_recommendations_box );
			m_recommendations_box.m_name = "m_recommendations_box";
			m_recommendations_box.x = 0;
			m_recommendations_box.y = 0;
			m_recommendations_box.percent_width = 100;
			m_recommendations_box.height = 144;
			// The left padding of 30 indents both recommendation widgets; the 5-pixel top padding
			// keeps them off the separator line drawn at the top.
			m_recommendations_box.padding_left = 30;
			m_recommendations_box.padding_right = 0;
			m_recommendations_box.padding_top = 5;
			m_recommendations_box.padding_bottom = 0;
			// The separator is anchored center-top, taking the full width of the row and its own
			// natural height.
			m_recommendations_box.addDisplayElement( new UGUI_DisplayElementResizableBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/separator" ), m_rectangle = new Rect( 0, 0, 2, 2 ), m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eTop, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.eWrap, horizontal_tiling = false, vertical_tiling = false }, false );
		
			m_requirements_widget = new UGUI_QuestRequirementsWidget();
			m_recommendations_box.addChild( m_requirements_widget );
			m_requirements_widget.m_name = "m_requirements_widget";
			// The requirements widget gets weight 2 and the weapon display weight 1 within the
			// HBox.
			m_recommendations_box.addWeight( m_requirements_widget, 2 );
		
			m_weapon_display = new UGUI_ItemDisplayWithDecoration();
			m_recommendations_box.addChild( m_weapon_display );
			m_weapon_display.m_name = "m_weapon_display";
			m_recommendations_box.addWeight( m_weapon_display, 1 );
		
			m_button_box = new UGUI_RelativeLayout();
			addChild( m_button_box );
			m_button_box.m_name = "m_button_box";
			m_button_box.percent_width = 100;
			m_button_box.height = 90;
			// The pattern tiles in both directions, with the source rectangle starting 3 pixels
			// down in the texture.
			m_button_box.addDisplayElement( new UGUI_DisplayElementResizableBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/pattern" ), m_rectangle = new Rect( 0, 3, 912, 60 ), m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eTop, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.ePercentage, horizontal_tiling = true, vertical_tiling = true }, false );
		
			m_button_play = new UGUI_ButtonYellowRectangleWithEnergy();
			m_button_box.addChild( m_button_play );
			m_button_play.m_name = "m_button_play";
			// The x and y values are set before the button is given a rule; the rule anchors it
			// center-top, 17 pixels below the strip's top edge.
			m_button_play.x = 280;
			m_button_play.y = 20;
			m_button_box.addRule( m_button_play, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0, v_param = 17 } );
	    }
		
	  	/// <summary>
	  	/// Adds the framed window background to the whole window, using a 3x3 bitmap with margins
	  	/// of 10.
	  	/// </summary>
	  	private void decorateMe()
		{
			addDisplayElement( new UGUI_DisplayElement3x3Bitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/window_bg" ), m_rectangle = new Rect( 0, 0, 256, 256 ), m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eCenter, const_left=10, const_right=10, const_top=10, const_bottom=10, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false );
		}
	}
}
