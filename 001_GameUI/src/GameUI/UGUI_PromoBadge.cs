/*
 * Builds a 190 by 150 discount badge for the starter pack window. After the base setup, decorateMe
 * adds the badge bitmap. Two wrap-sized labels are then centered on it: a large number that starts
 * as 80%, and a localized caption below it. Both labels are public fields so other code can set
 * the discount shown.
 */
using UnityEngine;
using UGUI;
using Model;

namespace GameUI
{
	public class UGUI_PromoBadge : UGUI_RelativeLayout
	{
		public UGUI_PromoBadge() : base ()
		{
			x = 100f;
			y = 100f;
			// Matches the 190 by 150 rectangle of the badge bitmap in decorateMe.
			width = 190f;
			height = 150f;
		}

		public override void createChildren()
		{
			base.createChildren();
			
			decorateMe();
			
			m_number_label = new UGUI_Label();
			addChild(m_number_label);
			m_number_label.m_name = "m_number_label";
			m_number_label.x = 0f;
			m_number_label.y = 0f;
			m_number_label.width_mode = ESizeMode.eWrap;
			m_number_label.height_mode = ESizeMode.eWrap;
			m_number_label.text = @"80%";
			m_number_label.text_horizontal_alignment = EPositioning.eCenter;
			m_number_label.rich_text = false;
			m_number_label.clip_text = false;
			m_number_label.max_lines = 0;
			m_number_label.font_name = @"bebasneue";
			m_number_label.font_size = 64;
			m_number_label.font_style = UnityEngine.FontStyle.Normal;
			m_number_label.content_color = new Color32(255, 255, 255, 255);
			m_number_label.show_text_shadow = false;
			m_number_label.shadow_color = new Color32(0, 0, 0, 255);
			m_number_label.shadow_offset = new Vector2(0f, 0f);
			m_number_label.show_text_outline = false;
			// Centered with a vertical parameter of -5, while the caption uses 33, which leaves 38
			// units between the two anchors.
			addRule(m_number_label, new UGUI_RelativeLayout.RuleDescription {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = -5f});
			
			m_text_label = new UGUI_Label();
			addChild(m_text_label);
			m_text_label.m_name = "m_text_label";
			m_text_label.x = 0f;
			m_text_label.y = 0f;
			m_text_label.width_mode = ESizeMode.eWrap;
			m_text_label.height_mode = ESizeMode.eWrap;
			m_text_label.text = Common.GetText("starter.pack.window.discount.indicator");
			m_text_label.text_horizontal_alignment = EPositioning.eCenter;
			m_text_label.rich_text = false;
			m_text_label.font_name = @"bebasneue";
			m_text_label.font_size = 30;
			m_text_label.font_style = UnityEngine.FontStyle.Normal;
			m_text_label.content_color = new Color32(255, 255, 255, 255);
			m_text_label.show_text_shadow = false;
			m_text_label.shadow_color = new Color32(0, 0, 0, 255);
			m_text_label.shadow_offset = new Vector2(0f, 0f);
			m_text_label.show_text_outline = false;
			addRule(m_text_label, new UGUI_RelativeLayout.RuleDescription {h_rule = UGUI_Component.EPositioning.eCenter, v_rule = UGUI_Component.EPositioning.eCenter, h_param = 0f, v_param = 33f});
			
		}

		private void decorateMe()
		{
			// One bitmap with an empty state name, placed absolutely at the origin at the full
			// size of the badge.
			addDisplayElement(new UGUI_DisplayElementBitmap {m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_sale_badge"), m_rectangle = new Rect(0f, 0f, 190f, 150f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute}, false);
		}


		/// <summary>
		/// Starts as 80% and holds the discount figure, in a 64 size font, twice the size of the
		/// caption font.
		/// </summary>
		public UGUI_Label m_number_label;
		public UGUI_Label m_text_label;
	}
}
