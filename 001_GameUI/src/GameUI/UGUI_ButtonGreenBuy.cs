/*
 * Defines a 78x28 buy button. The constructor sets its size and text styling, with the caption
 * read through Model.Common.GetText from the key button.buy. createChildren then adds four state
 * bitmaps after base.createChildren. x and y are not set here, so they keep whatever the base
 * class gives them.
 */
using UnityEngine;
using UGUI;
using GameUI;
namespace GameUI
{
	public class UGUI_ButtonGreenBuy : UGUI_SoundButton
	{
		/// <summary>
		/// bebasneue 20 in white with a black shadow offset (1, 1); no padding is set.
		/// </summary>
		public UGUI_ButtonGreenBuy() : base()
		{
			this.width = 78f;
			this.height = 28f;
			this.text = Model.Common.GetText("button.buy", null);
			this.text_horizontal_alignment = UGUI_Component.EPositioning.eCenter;
			this.rich_text = false;
			this.font_name = "bebasneue";
			this.font_size = 20;
			this.font_style = FontStyle.Normal;
			this.content_color = new Color32(255, 255, 255, 255);
			this.show_text_shadow = true;
			this.shadow_color = new Color32(0, 0, 0, 255);
			this.shadow_offset = new Vector2(1f, 1f);
			this.show_text_outline = false;
			return;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			return;
		}
		
		private void decorateMe()
		{
			// All four rectangles match the button's 78x28 at the origin with absolute rules;
			// unlike UGUI_ButtonGreen, this set includes a disabled element, added between over
			// and down.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green_buy"),
				m_rectangle = new Rect(0f, 0f, 78f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green_buy_hover"),
				m_rectangle = new Rect(0f, 0f, 78f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "disabled",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green_buy_disabled"),
				m_rectangle = new Rect(0f, 0f, 78f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/button_green_buy_down"),
				m_rectangle = new Rect(0f, 0f, 78f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			return;
		}
	}

}
