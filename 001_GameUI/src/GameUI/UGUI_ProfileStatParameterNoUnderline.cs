/*
 * Builds the same 420 by 34 row as UGUI_ProfileStatParameter: a left name label and a right value
 * label with identical settings and rules. The difference is that decorateMe here adds nothing, so
 * the row gets no separator bitmap.
 */
using SimpleGraphics;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_ProfileStatParameterNoUnderline : UGUI_RelativeLayout
	{
		public UGUI_Label m_label_name;
		public UGUI_Label m_label_value;

		public UGUI_ProfileStatParameterNoUnderline():base()
		{
			width = 420f;
			height = 34f;
		}

		public override void createChildren()
		{
			base.createChildren();

			// decorateMe is still called at the same point as in the underlined row, so
			// createChildren follows the same order even though nothing is added.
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
			LHFonts.applyDefinition(m_label_name, 19);
			m_label_name.font_size = 18;
			// h_param 30 from the left and -30 from the right place the two labels symmetrically
			// inside the 420-wide row.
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

		/// <summary>
		/// Adds no display elements, and in the shown code this is the only difference from
		/// UGUI_ProfileStatParameter.
		/// </summary>
		private void decorateMe()
		{
		}
	}
}
