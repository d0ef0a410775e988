/*
 * Builds the 79 by 85 round slot for one animal in a location's animal strip. It holds a plain
 * circle and a boss circle, both bottom-aligned, plus a delayed-loading animal icon centered over
 * them. Both circles start visible. UGUI_ViewAnimalsList.displayAnimal sets the animal path and
 * shows exactly one circle, depending on whether the species is a boss.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_IconLocationAnimal : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Icon m_icon_plain_bg;
		public UGUI.UGUI_Icon m_icon_boss_bg;
		public UGUI_DelayedIcon m_icon_animal;

		public UGUI_IconLocationAnimal() : base()
		{
			x 		= 100;
			y 		= 100;
			width 	= 79;
			height 	= 85;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();

			m_icon_plain_bg = new UGUI.UGUI_Icon();
			addChild(m_icon_plain_bg);
			m_icon_plain_bg.m_name = "m_icon_plain_bg";
			m_icon_plain_bg.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_plain_bg.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_plain_bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/animal_circle_bg");
			m_icon_plain_bg.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_plain_bg, new UGUI.UGUI_RelativeLayout.RuleDescription{
				h_rule			= UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI.UGUI_Component.EPositioning.eBottom,
				h_param			= 0f,
				v_param			= 0f
			});

			m_icon_boss_bg = new UGUI.UGUI_Icon();
			addChild(m_icon_boss_bg);
			// The registered name is m_label_icon_boss_bg, not the field name, so any lookup by
			// name must use this string.
			m_icon_boss_bg.m_name = "m_label_icon_boss_bg";
			m_icon_boss_bg.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_boss_bg.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_boss_bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/animal_boss_circle_bg");
			m_icon_boss_bg.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_boss_bg, new UGUI.UGUI_RelativeLayout.RuleDescription{
				h_rule			= UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI.UGUI_Component.EPositioning.eBottom,
				h_param			= 0f,
				v_param			= 0f
			});

			m_icon_animal = new UGUI_DelayedIcon();
			addChild(m_icon_animal);
			m_icon_animal.m_name = "m_icon_animal";
			m_icon_animal.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_icon_animal.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// Z order 10 draws the animal over the two circles, which set no z order of their own.
			m_icon_animal.zet_order = 10;
			addRule(m_icon_animal, new UGUI.UGUI_RelativeLayout.RuleDescription{
				h_rule			= UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule 			= UGUI.UGUI_Component.EPositioning.eCenter,
				h_param			= 0f,
				v_param			= 0f
			});
		}

		private void decorateMe()
		{
		}
	}
}
