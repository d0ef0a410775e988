/*
 * Builds a horizontal box holding four children, added in this order: an experience icon and its
 * amount label, then a silver icon and its amount label. Both icons take eOriginal mode with wrap
 * sizing. Both labels start with the text 6 666 in 36-point bebasneue. The public label fields are
 * where the shown amounts can be changed.
 */
namespace GameUI
{
	using UGUI;
	using Model;
	using UnityEngine;
	
	// HQ Successfull
	public class UGUI_HQSuccessInfoWidget : UGUI_HBox
	{
		public UGUI_Icon m_exp_icon;
		public UGUI_Label m_exp_amount_label;
		public UGUI_Icon m_silver_icon;
		public UGUI_Label m_silver_amount_label;
		
		public UGUI_HQSuccessInfoWidget()
		{
			this.x = 0f;
			this.y = 0f;
			// The box wraps in both directions, so it takes its size from its four children
			// instead of a fixed width and height.
			this.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			this.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			m_exp_icon = new UGUI.UGUI_Icon();
			addChild(this.m_exp_icon);
			m_exp_icon.m_name = "m_exp_icon";
			m_exp_icon.x = 0f;
			m_exp_icon.y = 0f;
			// Wrap sizing together with EMode.eOriginal lets the icon follow the texture returned
			// by the textures manager.
			m_exp_icon.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_exp_icon.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_exp_icon.icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/hud_new/hud_up_bar_level_icon");
			m_exp_icon.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			
			m_exp_amount_label = new UGUI.UGUI_Label();
			addChild(this.m_exp_amount_label);
			m_exp_amount_label.m_name = "m_exp_amount_label";
			m_exp_amount_label.x = 0f;
			m_exp_amount_label.y = 0f;
			// The width is fixed at 150, unlike the silver label, which wraps, so changing the
			// experience amount does not change this label's width.
			m_exp_amount_label.width = 150f;
			m_exp_amount_label.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_exp_amount_label.text = "6 666";
			m_exp_amount_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eLeft;
			m_exp_amount_label.rich_text = false;
			// With clip_text false, text wider than the 150 width is not clipped by this label.
			m_exp_amount_label.clip_text = false;
			m_exp_amount_label.max_lines = 0;
			m_exp_amount_label.font_name = "bebasneue";
			m_exp_amount_label.font_size = 36;
			m_exp_amount_label.font_style = FontStyle.Normal;
			m_exp_amount_label.content_color = new Color32(255, 255, 255, 255);
			m_exp_amount_label.show_text_shadow = false;
			m_exp_amount_label.shadow_color = new Color32(0, 0, 0, 255);
			m_exp_amount_label.shadow_offset = new Vector2(0f, 0f);
			m_exp_amount_label.show_text_outline = false;
			
			m_silver_icon = new UGUI.UGUI_Icon();
			addChild(this.m_silver_icon);
			m_silver_icon.m_name = "m_silver_icon";
			m_silver_icon.x = 0f;
			m_silver_icon.y = 0f;
			m_silver_icon.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_silver_icon.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_silver_icon.icon_data = UGUI_Manager.layout_manager.m_textures_manager.@get("GUI_Elements/summary_new/coins_icon");
			m_silver_icon.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			
			m_silver_amount_label = new UGUI.UGUI_Label();
			addChild(this.m_silver_amount_label);
			m_silver_amount_label.m_name = "m_silver_amount_label";
			m_silver_amount_label.x = 0f;
			m_silver_amount_label.y = 0f;
			// The label wraps in both directions, so its width follows the length of the silver
			// amount text.
			m_silver_amount_label.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_silver_amount_label.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_silver_amount_label.text = "6 666";
			m_silver_amount_label.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eLeft;
			m_silver_amount_label.rich_text = false;
			m_silver_amount_label.clip_text = false;
			m_silver_amount_label.max_lines = 0;
			m_silver_amount_label.font_name = "bebasneue";
			m_silver_amount_label.font_size = 36;
			m_silver_amount_label.font_style = FontStyle.Normal;
			m_silver_amount_label.content_color = new Color32(255, 255, 255, 255);
			m_silver_amount_label.show_text_shadow = false;
			m_silver_amount_label.shadow_color = new Color32(0, 0, 0, 255);
			m_silver_amount_label.shadow_offset = new Vector2(0f, 0f);
			m_silver_amount_label.show_text_outline = false;
		}

		private void decorateMe()
		{
		}
	}
}
