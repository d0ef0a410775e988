/*
 * Lays out the fixed 327 by 132 weapon panel that the selection view extends: a background box
 * with three decoration bitmaps, a weapon icon, left and right arrows, and a change button. Every
 * child is a public field, so the subclass can attach click handlers and set icon and button
 * content after base.createChildren returns. The icon, arrows and button are placed with the
 * relative layout's addRule, while the background is sized and placed directly.
 */
using UnityEngine;


namespace GameUI
{	
	public class UGUI_WeaponDisplayWithArrows: UGUI.UGUI_RelativeLayout
	{		
		public UGUI.UGUI_HBox m_background;
		public UGUI_DelayedWeaponIcon m_weapon_icon;
		/// <summary>
		/// No click handlers are attached to the arrows or the button here; the subclass adds them.
		/// </summary>
		public UGUI_GreenArrowLeftSmall m_arrow_left;
		public UGUI_GreenArrowRightSmall m_arrow_right;		
		public UGUI_ButtonGreenNew m_change_weapon_btn;			

		/// <summary>
		/// Sets the same 327 by 132 size that the background box takes in createChildren.
		/// </summary>
		public UGUI_WeaponDisplayWithArrows()
		{
			x = 0;
			y = 0; 
			width = 327;
			height = 132;			
		}

		public override void createChildren()
		{
			base.createChildren();
			
			decorateMe();

			// Given the panel's own size and origin instead of a rule, so it covers the whole
			// panel.
			m_background = new UGUI.UGUI_HBox();
			addChild(m_background);
			m_background.m_name = "m_background";
			m_background.x = 0;
			m_background.y = 0;
			m_background.width = 327;
			m_background.height = 132;
			m_background.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/weapon_icon_decoration_small"), m_rectangle = new Rect{x=0, y=0, width=156, height=132}, m_rule_h =  UGUI.UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter}, false);
			// The two ring pieces mirror each other: 18 in from the left edge and -18 from the
			// right, each 20 wide and full height.
			m_background.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/weapon_arrows_ring_left"), m_rectangle = new Rect{x=18, y=0, width=20, height=132}, m_rule_h =  UGUI.UGUI_Component.EPositioning.eLeft, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter}, false);
			m_background.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/weapon_arrows_ring"), m_rectangle = new Rect{x=-18, y=0, width=20, height=132}, m_rule_h =  UGUI.UGUI_Component.EPositioning.eRight, m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter}, false);
			

			m_weapon_icon = new UGUI_DelayedWeaponIcon();
			addChild(m_weapon_icon);
			m_weapon_icon.m_name = "m_item_display"; 
			m_weapon_icon.x = 0;
			m_weapon_icon.y = 0;
			m_weapon_icon.width = 225;
			m_weapon_icon.height = 65;
			addRule(m_weapon_icon, new UGUI.UGUI_RelativeLayout.RuleDescription {h_rule =  UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = -5}); 

			m_arrow_left = new UGUI_GreenArrowLeftSmall();
			addChild(m_arrow_left);
			m_arrow_left.m_name = "m_arrow_left";
			addRule(m_arrow_left, new UGUI.UGUI_RelativeLayout.RuleDescription {h_rule =  UGUI.UGUI_Component.EPositioning.eLeft, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = 0});

			m_arrow_right = new UGUI_GreenArrowRightSmall();
			addChild(m_arrow_right);
			m_arrow_right.m_name = "m_arrow_right";
			addRule(m_arrow_right, new UGUI.UGUI_RelativeLayout.RuleDescription {h_rule =  UGUI.UGUI_Component.EPositioning.eRight, v_rule = UGUI.UGUI_Component.EPositioning.eCenter, h_param = 0, v_param = 0});

			m_change_weapon_btn = new UGUI_ButtonGreenNew();
			addChild(m_change_weapon_btn);
			m_change_weapon_btn.m_name = "m_change_weapon_btn";
			m_change_weapon_btn.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration_up"), m_rectangle = new Rect{x=0, y=-8, width=17, height=9}, m_rule_h =  UGUI.UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI.UGUI_Component.EPositioning.eTop}, false);
			addRule(m_change_weapon_btn, new UGUI.UGUI_RelativeLayout.RuleDescription {h_rule =  UGUI.UGUI_Component.EPositioning.eCenter, v_rule = UGUI.UGUI_Component.EPositioning.eBottom, h_param = 0, v_param = -12});			
		}
		
		void decorateMe()
		{
		}
	}
}
