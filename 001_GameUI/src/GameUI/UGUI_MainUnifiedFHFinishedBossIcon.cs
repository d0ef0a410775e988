/*
 * Builds an 80 by 80 boss tile. decorateMe adds one background bitmap, then createChildren adds a
 * 70 by 70 delayed icon at left 5, vertically centered. m_icon_animal stays null until
 * createChildren runs.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_MainUnifiedFHFinishedBossIcon : UGUI.UGUI_RelativeLayout
	{
		public UGUI_DelayedIcon m_icon_animal;

		public UGUI_MainUnifiedFHFinishedBossIcon()
		{
			x = 100f;
			y = 100f;
			width = 80f;
			height = 80f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			m_icon_animal = new UGUI_DelayedIcon();
			addChild(m_icon_animal);
			m_icon_animal.m_name = "m_icon_animal";
			m_icon_animal.width = 70f;
			m_icon_animal.height = 70f;
			addRule(m_icon_animal, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 5f,
				v_param = 0f
			});
		}

		private void decorateMe()
		{
			// The background is 85 high, 5 more than the control, so it reaches past the tile's
			// bounds. The y of -3 shifts it from the centered position.
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/animal_boss_circle_bg"),
				m_rectangle = new Rect
				{
					x = 0f,
					y = -3f,
					width = 79f,
					height = 85f
				},
				m_rule_h = UGUI.UGUI_Component.EPositioning.eLeft,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			}, false);
		}
	}
}
