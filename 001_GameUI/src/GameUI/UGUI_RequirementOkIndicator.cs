/*
 * Builds the green 90 by 90 panel for a met requirement: a background bitmap with an amount label
 * near the top and a name label in the middle. It matches the failed panel's layout but has no
 * upgrade button, so a met entry offers nothing to click.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_RequirementOkIndicator : UGUI_RelativeLayout
	{
		public UGUI_Label m_label_amount;

		public UGUI_Label m_label_name;

		public UGUI_RequirementOkIndicator()
		{
			this.x = 0f;
			this.y = 0f;
			this.width = 90f;
			// Unlike the failed panel, padding is not set here and keeps what the base layout
			// gives.
			this.height = 90f;
		}

		public override void createChildren()
		{
			base.createChildren();
			// The background goes in first as a display element sized like the panel.
			this.decorateMe();
			this.m_label_amount = new UGUI_Label();
			this.addChild(this.m_label_amount);
			this.m_label_amount.m_name = "m_label_amount";
			this.m_label_amount.x = 0f;
			this.m_label_amount.y = 0f;
			this.m_label_amount.percent_width = 100f;
			this.m_label_amount.height = 30f;
			// setupRequirementOk in the widget replaces this with the requirement's value.
			this.m_label_amount.text = Common.GetText("858", null);
			this.m_label_amount.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_amount.rich_text = false;
			this.m_label_amount.font_name = "bebasneue";
			this.m_label_amount.font_size = 22;
			this.m_label_amount.font_style = FontStyle.Normal;
			// Both labels use this green, against the failed panel's red.
			this.m_label_amount.content_color = new Color32(121, 176, 20, 255);
			this.m_label_amount.show_text_shadow = false;
			this.m_label_amount.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_amount.shadow_offset = new Vector2(0f, 0f);
			this.m_label_amount.show_text_outline = false;
			// 8 units from the top here, against 12 in the failed panel.
			this.addRule(this.m_label_amount, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 8f
			});
			this.m_label_name = new UGUI_Label();
			this.addChild(this.m_label_name);
			this.m_label_name.m_name = "m_label_name";
			this.m_label_name.x = 0f;
			this.m_label_name.y = 0f;
			this.m_label_name.percent_width = 100f;
			this.m_label_name.height = 30f;
			// setupRequirementOk replaces this with the requirement's text.
			this.m_label_name.text = Common.GetText("cęlność", null);
			this.m_label_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_name.rich_text = false;
			this.m_label_name.font_name = "bebasneue";
			this.m_label_name.font_size = 16;
			this.m_label_name.font_style = FontStyle.Normal;
			this.m_label_name.content_color = new Color32(121, 176, 20, 255);
			this.m_label_name.show_text_shadow = false;
			this.m_label_name.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_name.shadow_offset = new Vector2(0f, 0f);
			this.m_label_name.show_text_outline = false;
			// Same centre rule and 2-unit offset as the failed panel, so names line up across a
			// mixed row.
			this.addRule(this.m_label_name, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 2f
			});
		}

		private void decorateMe()
		{
			this.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/requirement_ok"),
				m_rectangle = new Rect(0f, 0f, 90f, 90f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter
			}, false);
		}
	}
}
