/*
 * Builds a 256 by 42 buy button with a left-aligned caption and a price area on its right holding
 * a current price and a struck-out old price. createChildren adds the state bitmaps first, then a
 * fixed-size wrapper, then an auto-centering HBox inside it, then the two price labels inside the
 * HBox. The labels start empty, so their text has to be set after createChildren has run. The
 * background changes with the up, over and down states.
 */
using UGUI;
using UnityEngine;
using Model;
using Debug = UnityEngine.Debug;

namespace GameUI
{
	public class UGUI_ButtonBuyItemByGoldLongTitle : UGUI_SoundButton
	{
		/// <summary>
		/// These child references stay null until createChildren runs. m_price and m_old_price live
		/// inside m_prices, which lives inside m_prices_wrapper.
		/// </summary>
		public UGUI_RelativeLayout m_prices_wrapper;
		public UGUI_Label m_price;
		public UGUI_Label m_old_price;
		public UGUI_HBox m_prices;

		public UGUI_ButtonBuyItemByGoldLongTitle()
		{
			x                      = 0;
			y                      = 0;
			width                  = 256f;
			height                 = 42f;
			padding_left           = 15f;
			padding_right          = 0;
			padding_top            = 1;
			padding_bottom         = 0;
			// The caption comes from Model.Common.GetText with the key button.buy and is read
			// once, when the button is constructed. The text is left-aligned with 15 units of left
			// padding, so it stays clear of the price area that starts at x 160.
			text                   = Model.Common.GetText("button.buy");
			text_horizontal_alignment = EPositioning.eLeft;
			rich_text              = false;
			font_name              = "bebasneue";
			font_size              = 24;
			font_style             = FontStyle.Normal;
			content_color          = new Color32(33, 15, 1, 255);
			show_text_shadow       = true;
			shadow_color           = new Color32(225, 198, 23, 255);
			shadow_offset          = new Vector2(0, 1);
			show_text_outline      = false;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();

			// The wrapper spans x 160 to 230 of the 256-wide button. At 28 high with y 7, it
			// leaves 7 units above and 7 below within the 42-unit height, so it is vertically
			// centered.
			m_prices_wrapper = new UGUI_RelativeLayout();
			addChild(m_prices_wrapper);
			m_prices_wrapper.m_name = "m_prices_wrapper";
			m_prices_wrapper.x = 160;
			m_prices_wrapper.y = 7;
			m_prices_wrapper.width = 70;
			m_prices_wrapper.height = 28;

			// The HBox takes the width of its content (eWrap) and is centered in the wrapper by a
			// rule. Its visible width therefore depends on how long the price texts are, with a
			// 10-unit gap between the two labels.
			m_prices = new UGUI_HBox();
			m_prices_wrapper.addChild(m_prices);
			m_prices.m_name = "m_prices";
			m_prices.width_mode = ESizeMode.eWrap;
			m_prices.height = 28;
			m_prices.gaps = 10;
			m_prices.auto_layout = EPositioning.eCenter;
			m_prices_wrapper.addRule(m_prices, new UGUI_RelativeLayout.RuleDescription { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0, v_param = 0});

			m_price = new UGUI_Label();
			m_prices.addChild(m_price);
			m_price.m_name                     = "m_price";
			m_price.width_mode                 = ESizeMode.eWrap;
			m_price.height                     = 28;
			m_price.text                       = string.Empty;
			m_price.text_horizontal_alignment  = EPositioning.eCenter;
			m_price.rich_text                  = true;
			m_price.clip_text                  = false;
			m_price.max_lines                  = 0;
			m_price.font_name                  =  "bebasneue";
			m_price.font_size                  = 24;
			m_price.font_style                 = FontStyle.Normal;
			m_price.content_color              = new Color32(33, 15, 1, 255);
			m_price.show_text_shadow           = true;
			m_price.shadow_color               = new Color32(225, 198, 23, 255);
			m_price.shadow_offset              = new Vector2(0, 1);
			m_price.show_text_outline          = false;
			// The current price gets weight 2 in the HBox and the old price gets weight 1.
			m_prices.addWeight(m_price, 2);

			m_old_price = new UGUI_Label();
			m_prices.addChild(m_old_price);
			m_old_price.m_name                    = "m_old_price";
			m_old_price.width_mode                = ESizeMode.eWrap;
			m_old_price.height                    = 28;
			m_old_price.text                      = string.Empty;
			m_old_price.text_horizontal_alignment = EPositioning.eCenter;
			m_old_price.rich_text                 = true;
			m_old_price.clip_text                 = false;
			m_old_price.max_lines                 = 0;
			m_old_price.font_name                 =  "bebasneue";
			m_old_price.font_size                 = 24;
			m_old_price.font_style                = FontStyle.Normal;
			// The old price uses a lighter brown than the current price and no shadow, so it reads
			// as secondary next to the shadowed current price.
			m_old_price.content_color             = new Color32(145, 95, 12, 255);
			m_old_price.show_text_shadow          = false;
			m_old_price.shadow_color              = new Color32(225, 198, 23, 255);
			m_old_price.shadow_offset             = new Vector2(0, 1);
			m_old_price.show_text_outline         = false;


			// The strike-out bitmap has an explicit height of 2 and is centered vertically on the
			// label. Its width is in percentage mode, so the line runs across the label's text
			// rather than at a fixed length.
			m_old_price.addDisplayElement(new UGUI_DisplayElementResizableBitmap
			{
				m_state          = string.Empty,
				icon_data        = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/price_strike_out"),
				m_rectangle      = new Rect(0, 0, 2, 2),
				m_rule_h         = EPositioning.eAbsolute,
				m_rule_v         = EPositioning.eCenter,
				m_width_mode     = ESizeMode.ePercentage,
				m_height_mode    = ESizeMode.eExplicit,
				horizontal_tiling= false,
				vertical_tiling  = false
			});
			m_prices.addWeight(m_old_price, 1);
		}

		private void decorateMe()
		{
			// There are three resizable backgrounds, one each for the up, over and down states.
			// All share the same rectangle and use percentage width and height modes, so only the
			// texture changes between states.
			addDisplayElement(new UGUI_DisplayElementResizableBitmap
				{
					m_state          = "up",
					icon_data        = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_unlock"),
					m_rectangle      = new Rect(0, 0, 240 + 0, 42 + 0),
					m_rule_h         = EPositioning.eAbsolute,
					m_rule_v         = EPositioning.eAbsolute,
					m_width_mode     = ESizeMode.ePercentage,
					m_height_mode    = ESizeMode.ePercentage,
					horizontal_tiling= false,
					vertical_tiling  = false

				});

			addDisplayElement(new UGUI_DisplayElementResizableBitmap
				{
					m_state          = "over",
					icon_data        = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_unlock_hover"),
					m_rectangle      = new Rect(0, 0, 240 + 0, 42 + 0),
					m_rule_h         = EPositioning.eAbsolute,
					m_rule_v         = EPositioning.eAbsolute,
					m_width_mode     = ESizeMode.ePercentage,
					m_height_mode    = ESizeMode.ePercentage,
					horizontal_tiling= false,
					vertical_tiling  = false,
				});

			addDisplayElement(new UGUI_DisplayElementResizableBitmap
				{
					m_state          = "down",
					icon_data        = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/item_request_button_unlock_down"),
					m_rectangle      = new Rect(0, 0, 240 + 0, 42 + 0),
					m_rule_h         = EPositioning.eAbsolute,
					m_rule_v         = EPositioning.eAbsolute,
					m_width_mode     = ESizeMode.ePercentage,
					m_height_mode    = ESizeMode.ePercentage,
					horizontal_tiling= false,
					vertical_tiling  = false
				});
		}
		
	}
}
