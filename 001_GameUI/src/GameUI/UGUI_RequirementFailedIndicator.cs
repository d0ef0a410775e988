/*
 * Builds the red 90 by 90 panel shown for an unmet requirement. It holds a background bitmap, an
 * amount label near the top, a name label in the middle and a yellow upgrade button at the bottom.
 * The requirements widget writes both label texts in setupRequirementFailed and listens on
 * m_btn_upgrade for clicks.
 */
using Model;
using UGUI;
using UnityEngine;

namespace GameUI
{
	public class UGUI_RequirementFailedIndicator : UGUI_RelativeLayout
	{
		public UGUI_Label m_label_amount;

		public UGUI_Label m_label_name;

		public UGUI_ButtonYellowUpgrade m_btn_upgrade;

		public UGUI_RequirementFailedIndicator()
		{
			this.x = 0f;
			this.y = 0f;
			this.width = 90f;
			this.height = 90f;
			this.padding_left = 0f;
			this.padding_right = 0f;
			this.padding_top = 0f;
			this.padding_bottom = 0f;
		}

		public override void createChildren()
		{
			base.createChildren();
			// The background goes in as a display element before any child is added, and its 90 by
			// 90 rectangle matches the panel size.
			this.decorateMe();
			this.m_label_amount = new UGUI_Label();
			this.addChild(this.m_label_amount);
			this.m_label_amount.m_name = "m_label_amount";
			this.m_label_amount.x = 0f;
			this.m_label_amount.y = 0f;
			this.m_label_amount.percent_width = 100f;
			this.m_label_amount.height = 25f;
			// Default text, replaced with the requirement's value each time the widget sets up a
			// failed entry.
			this.m_label_amount.text = Common.GetText("858", null);
			this.m_label_amount.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_amount.rich_text = false;
			this.m_label_amount.font_name = "bebasneue";
			this.m_label_amount.font_size = 22;
			this.m_label_amount.font_style = FontStyle.Normal;
			// Both labels use this same red, against the green of the ok panel.
			this.m_label_amount.content_color = new Color32(255, 32, 20, 255);
			this.m_label_amount.show_text_shadow = false;
			this.m_label_amount.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_amount.shadow_offset = new Vector2(0f, 0f);
			this.m_label_amount.show_text_outline = false;
			// Anchored to the top edge 12 units down; the ok panel places its amount label 8 down.
			this.addRule(this.m_label_amount, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 12f
			});
			this.m_label_name = new UGUI_Label();
			this.addChild(this.m_label_name);
			this.m_label_name.m_name = "m_label_name";
			this.m_label_name.x = 0f;
			this.m_label_name.y = 0f;
			this.m_label_name.percent_width = 100f;
			this.m_label_name.height = 30f;
			// setupRequirementFailed replaces this with the requirement's text.
			this.m_label_name.text = Common.GetText("cęlność", null);
			this.m_label_name.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.m_label_name.rich_text = false;
			this.m_label_name.font_name = "bebasneue";
			this.m_label_name.font_size = 16;
			this.m_label_name.font_style = FontStyle.Normal;
			this.m_label_name.content_color = new Color32(255, 32, 20, 255);
			this.m_label_name.show_text_shadow = false;
			this.m_label_name.shadow_color = new Color32(0, 0, 0, 255);
			this.m_label_name.shadow_offset = new Vector2(0f, 0f);
			this.m_label_name.show_text_outline = false;
			// Vertically centred with a 2-unit offset, between the amount label above and the
			// button below.
			this.addRule(this.m_label_name, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 2f
			});
			// Only this panel has an upgrade button; the widget attaches its click handler to this
			// field after creating the indicator.
			this.m_btn_upgrade = new UGUI_ButtonYellowUpgrade();
			this.addChild(this.m_btn_upgrade);
			this.m_btn_upgrade.m_name = "m_btn_upgrade";
			this.m_btn_upgrade.x = 0f;
			this.m_btn_upgrade.y = 0f;
			// Pinned to the bottom centre with no offset.
			this.addRule(this.m_btn_upgrade, new UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI_Component.EPositioning.eBottom,
				h_param = 0f,
				v_param = 0f
			});
		}

		private void decorateMe()
		{
			this.addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/requirement_failed"),
				m_rectangle = new Rect(0f, 0f, 90f, 90f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter
			}, false);
		}
	}
}
