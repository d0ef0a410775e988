/*
 * Builds a fixed-size quest requirements bar. The constructor sets its size and padding.
 * createChildren then adds a 3x3 bitmap background, a green button pinned to the right and
 * vertically centered, and a wrap-sized horizontal box for requirement entries. The button and box
 * are public fields, so callers fill the box and use the button only after createChildren has run.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_QuestRequirementsBar : UGUI_RelativeLayout
	{
		/// <summary>
		/// With this padding the content area is 413 - 12 - 8 = 393 wide and 50 - 3 - 0 = 47 high.
		/// </summary>
		public UGUI_QuestRequirementsBar():base()
		{
			width 			= 413f;
			height			= 50f;
			padding_left 	= 12f;
			padding_right	= 8f;
			padding_top		= 3f;
			padding_bottom	= 0f;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			
			decorateMe();
			
			
			m_button_upgrade 			= new UGUI_ButtonGreen();
			addChild(m_button_upgrade);			
			m_button_upgrade.text		= "Ulepsz";
			m_button_upgrade.text_horizontal_alignment = EPositioning.eCenter;
			
			addRule	(m_button_upgrade,
					 new RuleDescription { h_rule = EPositioning.eRight, v_rule = EPositioning.eCenter, h_param = 0f, v_param = 0f }
					);
			
			
			
			m_hbox_requirements 		= new UGUI_HBox();
			addChild(m_hbox_requirements);
			
			// Wrap mode sizes the box to its entries, which sit 5 units apart, so its width grows
			// with their count.
			m_hbox_requirements.width_mode				= ESizeMode.eWrap;
			m_hbox_requirements.height_mode				= ESizeMode.eWrap;
			m_hbox_requirements.gaps					= 5f;
			m_hbox_requirements.auto_layout 			= EPositioning.eCenter;
			
			addRule(m_hbox_requirements,
					new RuleDescription { h_rule = EPositioning.eTop, v_rule = EPositioning.eCenter, h_param = 0f, v_param = 0f }
					);
		
		}		
		
		private void decorateMe()
		{
		    UGUI_DisplayElement3x3Bitmap dis = new UGUI_DisplayElement3x3Bitmap();
			dis.m_state 				= string.Empty;
			dis.icon_data				= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/quest_new_requirements_bg");
			
			dis.m_rectangle		= new Rect(  0f, 0f, 32f, 45f );
			dis.m_rule_h		= EPositioning.eCenter;
			dis.m_rule_v		= EPositioning.eCenter;
			
			dis.const_left			= 4;
			dis.const_right			= 4;
			dis.const_top			= 4;
			dis.const_bottom		= 4;
						
			dis.m_width_mode 		= ESizeMode.ePercentage;
			dis.m_height_mode		= ESizeMode.ePercentage;
			
			dis.horizontal_tiling 	= false;
			dis.vertical_tiling		= false;
			this.addDisplayElement(dis, false);
		

		}
		
		public UGUI_ButtonGreen m_button_upgrade;
		
		public UGUI_HBox m_hbox_requirements;
	}
}
