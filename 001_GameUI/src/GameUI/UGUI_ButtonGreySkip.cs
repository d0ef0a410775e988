/*
 * Defines a 92x28 button whose caption is read through Model.Common.GetText from the key
 * invasive.quest.failed.button.cancel. The constructor sets its size and white bebasneue 20 text
 * with a black (1, 1) shadow. decorateMe runs after base.createChildren and adds up, over and down
 * bitmaps from the skip_button textures.
 */
using UnityEngine;
using UGUI;
using GameUI;
namespace GameUI
{
	public class UGUI_ButtonGreySkip : UGUI_SoundButton
	{
		public UGUI_ButtonGreySkip() : base()
		{
			this.width = 92f;
			this.height = 28f;
			this.text = Model.Common.GetText("invasive.quest.failed.button.cancel", null);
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
			// All three rectangles equal the button's 92x28 at the origin with absolute rules;
			// there is no disabled element, unlike UGUI_ButtonGreenBuy.
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "up",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/skip_button"),
				m_rectangle = new Rect(0f, 0f, 92f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "over",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/skip_button_hover"),
				m_rectangle = new Rect(0f, 0f, 92f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap
			{
				m_state = "down",
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/skip_button_down"),
				m_rectangle = new Rect(0f, 0f, 92f, 28f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute
			}, false);
			return;
		}
	}

}
