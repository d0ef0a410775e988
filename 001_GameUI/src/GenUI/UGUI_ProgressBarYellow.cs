/*
 * A yellow progress bar of fixed size whose frame bitmap is added in decorateMe once the base
 * children exist. It starts at 55 out of 100.
 */
using UnityEngine;
using UGUI;
using SimpleGraphics;

namespace GenUI
{
	public class UGUI_ProgressBarYellow : UGUI_ProgressBar
	{
		public UGUI_ProgressBarYellow()
		{
			width = 203;
			height = 20;
			// A padding of 2 on each side leaves a 199 by 16 area inside the 203 by 20 bar.
			padding_left = 2;
			padding_right = 2;
			padding_top = 2;
			padding_bottom = 2;
			// In eCutOff mode the progress bitmap is cut to the filled fraction, so the initial
			// value of 55 over 100 shows about 55 percent of it.
			bar_display_mode = EBarDisplay.eCutOff;
			icon_progress = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common/progressbar_progress" );
			m_progress_const_left_right = new Vector2( 0, 0 );
			progress = 55;
			progress_max = 100;
		}

	  	public override void createChildren()
		{
			base.createChildren();
			decorateMe();
	    }
	
	  	private void decorateMe()
		{
			// The 3x3 frame from a 32 by 32 region uses wider side margins (5) than top and bottom
			// (3), which matches the bar's shape of being much wider than it is tall.
			addDisplayElement( new UGUI_DisplayElement3x3Bitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get( "GUI_Elements/common/progressbar_bg" ), m_rectangle = new Rect( 0, 0, 32, 32 ), m_rule_h = EPositioning.eCenter, m_rule_v = EPositioning.eCenter, const_left=5, const_right=5, const_top=3, const_bottom=3, m_width_mode = ESizeMode.ePercentage, m_height_mode = ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false}, false );
		}
	}
}
