/*
 * Builds one animal slot for the region-map tooltip: a 74 by 74 animal icon over a slot
 * background, and a row of three stars along the top. Each star holds an "on" and an "off" bitmap.
 * UGUI_AnimalsTooltip.refreshAnimals picks between them through window_state or hides all three.
 * Relative-layout rules place every child within the 80 by 95 slot.
 */
using UnityEngine;
using UGUI;
using GameUI;

namespace RegionMap
{
	public class UGUI_AnimalIconForLocationTooltip : UGUI_RelativeLayout
	{
		/// <summary>
		/// Public so that UGUI_AnimalsTooltip can set path, color, mode, visibility and state after
		/// adding the slot.
		/// </summary>
		public UGUI_DelayedIcon m_icon_animal;
		public UGUI_Icon m_icon_star0;
		public UGUI_Icon m_icon_star1;
		public UGUI_Icon m_icon_star2;

		public UGUI_AnimalIconForLocationTooltip() : base()
		{
			// A height of 95 leaves room above the 74-high animal icon for the 14-high star row.
			width = 80.0f;
			height = 95.0f;
		}

		public override void createChildren() {
			base.createChildren();

			decorateMe();

			// ================================================================
			m_icon_animal = new UGUI_DelayedIcon();
			addChild(m_icon_animal);
			m_icon_animal.width = 74.0f;
			m_icon_animal.height = 74.0f;
			// Slot background with fixed 4-unit borders from a 20 by 70 source, stretched by
			// percentage to the icon's full size.
			m_icon_animal.addDisplayElement(
				new UGUI_DisplayElement3x3Bitmap() { m_state=string.Empty, icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/backpack/backpack_slot_warehouse"), m_rectangle=new Rect(0.0f, 0.0f, 20.0f, 70.0f), m_rule_h=EPositioning.eAbsolute, m_rule_v=EPositioning.eAbsolute, const_left=4.0f, const_right=4.0f, const_top=4.0f, const_bottom=4.0f, m_width_mode=ESizeMode.ePercentage, m_height_mode=ESizeMode.ePercentage, horizontal_tiling=false, vertical_tiling=false }, false);
			addRule(m_icon_animal, new UGUI_RelativeLayout.RuleDescription() { h_rule=EPositioning.eCenter, v_rule=EPositioning.eRight, h_param=0.0f, v_param=0.0f } );
			
			
			// ================================================================
			m_icon_star0 = new UGUI_Icon();
			addChild(m_icon_star0);
			m_icon_star0.width = 15.0f;
			m_icon_star0.height = 14.0f;
			// The "on" and "off" elements share one rectangle; window_state decides which one is
			// drawn.
			m_icon_star0.addDisplayElement(
				new UGUI_DisplayElementBitmap() { m_state="on", icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_full"), m_rectangle=new Rect(0.0f, 0.0f, 15.0f, 14.0f), m_rule_h=EPositioning.eAbsolute, m_rule_v=EPositioning.eAbsolute }, false);
			m_icon_star0.addDisplayElement(
				new UGUI_DisplayElementBitmap() { m_state="off", icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_empty"), m_rectangle=new Rect(0.0f, 0.0f, 15.0f, 14.0f), m_rule_h=EPositioning.eAbsolute, m_rule_v=EPositioning.eAbsolute }, false);
			// Horizontal offsets of -16, 0 and 16 from the centre space the 15-wide stars one unit
			// apart: the left star covers -23.5 to -8.5 and the middle one -7.5 to 7.5.
			addRule(m_icon_star0, new UGUI_RelativeLayout.RuleDescription() { h_rule=EPositioning.eCenter, v_rule=EPositioning.eTop, h_param=-16.0f, v_param=0.0f } );
			
			
			// ================================================================
			m_icon_star1 = new UGUI_Icon();
			addChild(m_icon_star1);
			m_icon_star1.width = 15.0f;
			m_icon_star1.height = 14.0f;
			m_icon_star1.addDisplayElement(
				new UGUI_DisplayElementBitmap() { m_state="on", icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_full"), m_rectangle=new Rect(0.0f, 0.0f, 15.0f, 14.0f), m_rule_h=EPositioning.eAbsolute, m_rule_v=EPositioning.eAbsolute }, false);
			m_icon_star1.addDisplayElement(
				new UGUI_DisplayElementBitmap() { m_state="off", icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_empty"), m_rectangle=new Rect(0.0f, 0.0f, 15.0f, 14.0f), m_rule_h=EPositioning.eAbsolute, m_rule_v=EPositioning.eAbsolute }, false);
			addRule(m_icon_star1, new UGUI_RelativeLayout.RuleDescription() { h_rule=EPositioning.eCenter, v_rule=EPositioning.eTop, h_param=0.0f, v_param=0.0f } );
			
			
			// ================================================================
			m_icon_star2 = new UGUI_Icon();
			addChild(m_icon_star2);
			m_icon_star2.width = 15.0f;
			m_icon_star2.height = 14.0f;
			m_icon_star2.addDisplayElement(
				new UGUI_DisplayElementBitmap() { m_state="on", icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_full"), m_rectangle=new Rect(0.0f, 0.0f, 15.0f, 14.0f), m_rule_h=EPositioning.eAbsolute, m_rule_v=EPositioning.eAbsolute }, false);
			m_icon_star2.addDisplayElement(
				new UGUI_DisplayElementBitmap() { m_state="off", icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_empty"), m_rectangle=new Rect(0.0f, 0.0f, 15.0f, 14.0f), m_rule_h=EPositioning.eAbsolute, m_rule_v=EPositioning.eAbsolute }, false);
			// Last of the three; there is no fourth slot, so refreshAnimals shows at most three
			// stars as on.
			addRule(m_icon_star2, new UGUI_RelativeLayout.RuleDescription() { h_rule=EPositioning.eCenter, v_rule=EPositioning.eTop, h_param=16.0f, v_param=0.0f } );
		}

		private void decorateMe() {
		}
	}
}
