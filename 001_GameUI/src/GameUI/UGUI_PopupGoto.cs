/*
 * Builds a full-screen popup holding a centered framed panel, with a caption label across its
 * upper part and a button near its bottom edge. Everything is created once in createChildren: the
 * popup fills its parent, the panel is centered in it by a layout rule, and the label and button
 * are children of the panel, so they are positioned relative to the panel rather than the screen.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;
using Missions;

namespace GameUI
{
	public class UGUI_PopupGoto : UGUI_RelativeLayout
	{	
		public UGUI_RelativeLayout	m_background;
		public UGUI_ButtonNextEmpty	m_buttonNext;
		public UGUI_Label m_label;

		/// <summary>
		/// At 100 percent in both directions the popup covers its whole parent, and the centering
		/// rule for the background is measured against that area.
		/// </summary>
		public UGUI_PopupGoto() {
			percent_width = 100;
			percent_height = 100;
		}
		
	  	public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			m_background = new UGUI_RelativeLayout();
			addChild( m_background );
			m_background.m_name = "m_background";
			m_background.width = 652;
			m_background.height = 252;
			// The panel is a fixed 652 by 252 box whose backdrop is a 3x3 bitmap cut from a 256 by
			// 256 texture region, with const margins of 9 on every side and stretched by
			// percentage rather than tiled.
			m_background.addDisplayElement( new UGUI_DisplayElement3x3Bitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common_new/window_bg" ), m_rectangle = new Rect( 0, 0, 256, 256 ), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute, const_left = 9, const_right = 9, const_top = 9, const_bottom = 9, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false }, false );
			// A zero offset on both center rules keeps the panel in the middle of the screen-sized
			// popup.
			addRule( m_background, new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0 } );
		
			m_buttonNext = new UGUI_ButtonNextEmpty();
			m_background.addChild( m_buttonNext );
			m_buttonNext.m_name = "m_buttonNext";
			// The caption comes from Model.Common.GetText, while the label text below is assigned
			// directly.
			m_buttonNext.text = Model.Common.GetText("POLUJ", null);
			m_buttonNext.text_horizontal_alignment = EPositioning.eCenter;
			m_buttonNext.rich_text = false;
			m_buttonNext.font_name = "bebasneue";
			m_buttonNext.font_size = 30;
			m_buttonNext.font_style = FontStyle.Normal;
			// The rule is set on the background, not the popup, so the button's center-bottom
			// anchor and its -56 vertical offset are measured from the panel's bottom edge.
			m_background.addRule( m_buttonNext, new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom, h_param = 0, v_param = -56 } );

			m_label = new UGUI_Label();
			m_background.addChild( m_label );
			m_label.m_name = "m_label";
			m_label.percent_width = 100;
			// The label takes the full panel width and the upper 60 percent of its height;
			// max_lines 0 with clip_text off is what this code passes for multi-line text.
			m_label.percent_height = 60;
			m_label.text = "CZY CHCESZ ZACHOWAĆ SWÓJ POSTEP?";
			m_label.text_horizontal_alignment = EPositioning.eCenter;
			m_label.rich_text = false;
			m_label.clip_text = false;
			m_label.max_lines = 0;
			m_label.font_name = "bebasneue";
			m_label.font_size = 30;
			m_label.font_style = FontStyle.Normal;
			m_label.content_color = new Color32( 255,255,255, 255 );
			m_label.show_text_shadow = true;
			m_label.shadow_color = new Color32( 0,0,0, 255 );
			m_label.shadow_offset = new Vector2( 0,-2 );
			m_label.show_text_outline = false;
	    }
		
	  	/// <summary>
	  	/// Left empty, so nothing is drawn on the popup itself; the framed look comes only from the
	  	/// background child.
	  	/// </summary>
	  	private void decorateMe()
		{
		}
	}
}
