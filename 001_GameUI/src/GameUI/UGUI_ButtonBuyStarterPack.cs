/*
 * Builds a 339 by 83 buy button for the starter pack window. The constructor sets the size,
 * padding and style of the localized caption. createChildren first runs the base setup, then
 * registers three state bitmaps through decorateMe, then adds a price label and a banknotes icon
 * as children. Both child references are public fields, so other code can change the price text or
 * the icon once createChildren has run.
 */
using UnityEngine;
using UGUI;
using Model;

namespace GameUI
{
	public class UGUI_ButtonBuyStarterPack : UGUI_SoundButton
	{
		public UGUI_ButtonBuyStarterPack() : base ()
		{
			x = 0f;
			y = 0f;
			// Width and height match the 339 by 83 rectangles given to all three bitmaps in
			// decorateMe; changing one without the others leaves the artwork a different size from
			// the button.
			width = 339f;
			height = 83f;
			// The 25 left padding together with left alignment keeps the caption on the left side,
			// away from the price label that starts at x 140.
			padding_left = 25f;
			padding_right = 0f;
			padding_top = 2f;
			padding_bottom = 0f;
			text = Common.GetText("starter.pack.window.buy.now");
			text_horizontal_alignment = EPositioning.eLeft;
			rich_text = false;
			font_name = "bebasneue";
			font_size = 36;
			font_style = UnityEngine.FontStyle.Normal;
			content_color = new Color32(255, 255, 255, 255);
			show_text_shadow = true;
			shadow_color = new Color32(0, 0, 0, 255);
			shadow_offset = new Vector2(0f, -1f);
			show_text_outline = false;
		}

		public override void createChildren()
		{
			base.createChildren();
			
			// The state bitmaps are registered after the base setup and before any child is added.
			decorateMe();
			
			m_price_label = new UGUI_Label();
			addChild(m_price_label);
			m_price_label.m_name = "m_price_label";
			// With x 140 and width 165 the label covers 140 to 305 of the 339 wide button, and its
			// text is centered in that span.
			m_price_label.x = 140f;
			m_price_label.y = 7f;
			m_price_label.width = 165f;
			m_price_label.height_mode = ESizeMode.eWrap;
			m_price_label.padding_left = 0f;
			m_price_label.padding_right = 0f;
			m_price_label.padding_top = 3f;
			m_price_label.padding_bottom = 0f;
			m_price_label.text = @"20";
			m_price_label.text_horizontal_alignment = EPositioning.eCenter;
			m_price_label.rich_text = false;
			m_price_label.clip_text = false;
			m_price_label.max_lines = 0;
			m_price_label.font_name = @"bebasneue";
			m_price_label.font_size = 48;
			m_price_label.font_style = UnityEngine.FontStyle.Normal;
			m_price_label.content_color = new Color32(14, 38, 1, 255);
			m_price_label.show_text_shadow = false;
			m_price_label.shadow_color = new Color32(0, 0, 0, 255);
			m_price_label.shadow_offset = new Vector2(0f, 0f);
			m_price_label.show_text_outline = false;
			
			m_banknotes_icon = new UGUI_Icon();
			addChild(m_banknotes_icon);
			m_banknotes_icon.m_name = "m_banknotes_icon";
			m_banknotes_icon.x = 100f;
			m_banknotes_icon.y = 0f;
			m_banknotes_icon.width = 45f;
			m_banknotes_icon.height = 45f;
			m_banknotes_icon.icon_data = new SimpleGraphics.IconData { m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture("GUI_Elements/starterpack/starterpack_currency_banknotes"), m_uv = SimpleGraphics.IconData.RECT_STANDARD, m_name = "GUI_Elements/starterpack/starterpack_currency_banknotes" };
			m_banknotes_icon.mode = UGUI_Icon.EMode.eExpand;
			// The rule anchors the icon to the right edge with a horizontal parameter of -20 and
			// centers it vertically with a parameter of -2; the x and y above are set before this
			// rule is added.
			addRule(m_banknotes_icon, new UGUI_RelativeLayout.RuleDescription {h_rule = UGUI_Component.EPositioning.eRight, v_rule = UGUI_Component.EPositioning.eCenter, h_param = -20f, v_param = -2f});
			
		}

		
		/// <summary>
		/// Registers one full-size bitmap for each of the state names up, over and down. Each is
		/// loaded from a path with a matching suffix and placed absolutely at the button origin.
		/// </summary>
		private void decorateMe()
		{
			addDisplayElement(new UGUI_DisplayElementBitmap {m_state = "up", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_button_buy"), m_rectangle = new Rect(0f, 0f, 339f, 83f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap {m_state = "over", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_button_buy_hover"), m_rectangle = new Rect(0f, 0f, 339f, 83f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute}, false);
			addDisplayElement(new UGUI_DisplayElementBitmap {m_state = "down", icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_button_buy_down"), m_rectangle = new Rect(0f, 0f, 339f, 83f), m_rule_h = EPositioning.eAbsolute, m_rule_v = EPositioning.eAbsolute}, false);
		}
		
		
		/// <summary>
		/// Public so callers can set the price text, which starts as 20.
		/// </summary>
		public UGUI_Label m_price_label;
		public UGUI_Icon m_banknotes_icon;
	}
}
