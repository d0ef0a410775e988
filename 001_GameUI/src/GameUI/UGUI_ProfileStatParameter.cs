/*
 * Builds a 420 by 34 row with a name label on the left, a value label on the right and a thin
 * separator bitmap along its bottom. The constructor only sets the size. createChildren runs the
 * base setup, adds the separator through decorateMe, then creates both labels and pins each one
 * with a relative-layout rule.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ProfileStatParameter : UGUI_RelativeLayout
	{
		public UGUI_Label m_label_name;
		public UGUI_Label m_label_value;

		public UGUI_ProfileStatParameter():base()
		{
			width = 420f;
			height = 34f;
		}

		/// <summary>
		/// Each label wraps to its own text, so only the addRule call at the end of each block
		/// fixes where it sits in the row.
		/// </summary>
		public override void createChildren()
		{
			base.createChildren();

			decorateMe();

			m_label_name = new UGUI_Label();
			addChild(m_label_name);
			m_label_name.m_name = "m_label_name";
			m_label_name.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_name.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_name.text = "NAME:";
			m_label_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_name.rich_text = false;
			m_label_name.clip_text = false;
			m_label_name.max_lines = 0;
			// font_size is assigned after the font definition is applied, so 18 is the last size
			// written to this label.
			LHFonts.applyDefinition(m_label_name, 19);
			m_label_name.font_size = 18;
			// eLeft with h_param 30 here and eRight with h_param -30 for the value label mirror
			// each other on the 420-wide row.
			addRule(m_label_name, new UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI_Component.EPositioning.eLeft, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 30f, v_param = 0f});

			m_label_value = new UGUI_Label();
			addChild(m_label_value);
			m_label_value.m_name = "m_label_value";
			m_label_value.width_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_value.height_mode = UGUI_Component.ESizeMode.eWrap;
			m_label_value.text = "VALUE";
			m_label_value.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			m_label_value.rich_text = false;
			m_label_value.clip_text = false;
			m_label_value.max_lines = 0;
			LHFonts.applyDefinition(m_label_value, 2);
			m_label_value.font_size = 26;
			addRule(m_label_value, new UGUI_RelativeLayout.RuleDescription(){h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eCenter, h_param = -30f, v_param = 0f});
		}

		private void decorateMe()
		{
			// The separator is centered and anchored to the bottom, built from a 2 by 2 source
			// rectangle, with its width stretched by percentage and its height explicit.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"), m_rectangle = new Rect(0, 0, 2, 2), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eBottom, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.eExplicit, horizontal_tiling = false, vertical_tiling = false}, false);
		}

	}
}
