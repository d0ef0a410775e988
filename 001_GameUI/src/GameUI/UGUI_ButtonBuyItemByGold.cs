/*
 * Builds a 256x42 buy button with a banknote background that changes bitmap for the up, over and
 * down states, and shows a current price beside a struck-through old price. The constructor sets
 * only the button's own geometry, left-aligned caption and caption styling. createChildren runs
 * the base class first, then decorateMe, then builds a 100x28 wrapper at (130, 7) that centres an
 * auto-width horizontal box holding the two price labels. Both labels start empty and the price
 * fields stay null until createChildren has run, so callers must fill the prices after it.
 */
using UnityEngine;

using BasicTypes;

using UGUI;
using Model;

namespace GameUI
{
	public class UGUI_ButtonBuyItemByGold : UGUI_SoundButton
	{
		public UGUI_ButtonBuyItemByGold()
		{
			x	= 0;
			y	= 0;
			
			width			= 256;
			height			= 42;
			
			padding_left	= 15;
			padding_right	= 0;
			padding_top		= 1;
			padding_bottom	= 0;
			
			
			text 						= Common.GetText("button.buy");
			text_horizontal_alignment 	= EPositioning.eLeft;
			rich_text					= false;
			
			font_name 					= "bebasneue";
			font_size 					= 24;
			font_style					= FontStyle.Normal;
			
			// Caption colour and shadow match the m_price label, so the caption and the price
			// share one look.
			content_color 				= new Color32(33, 15, 1, 0xFF);
			
			show_text_shadow			= true;
			shadow_color				= new Color32(225, 198, 23, 0xFF);
			shadow_offset				= new Vector2(0, 1);
			show_text_outline			= false;
		}
		
		/// <summary>
		/// Fixed 100x28 area that gives the auto-width price box a known region to be centred in.
		/// </summary>
		public UGUI_RelativeLayout	m_prices_wrapper	= null;
		
		public UGUI_Label			m_price				= null;
		public UGUI_Label			m_old_price			= null;
		
		public UGUI_HBox			m_prices			= null;
		
		
		public override void createChildren ()
		{
			base.createChildren();
			
			decorateMe();
			
			// The wrapper spans x 130 to 230 of the 256-wide button, so the prices sit right of
			// the caption, which starts after the 15 px left padding.
			m_prices_wrapper	= new UGUI_RelativeLayout();
			addChild( m_prices_wrapper );
			m_prices_wrapper.	m_name	= "m_prices_wrapper";
			
			m_prices_wrapper.	x				= 130;			
			m_prices_wrapper.	y				= 7;
			
			m_prices_wrapper.	width			= 100;
			m_prices_wrapper.	height			= 28;
			
			m_prices			= new UGUI_HBox();
			m_prices_wrapper.	addChild( m_prices );
			m_prices.			m_name			= "m_prices";
			
			// With eWrap the box takes the width of its labels, which lets the centring rule below
			// position it inside the wrapper.
			m_prices.			width_mode		= ESizeMode.eWrap;
			m_prices.			height			= 28;
			
			m_prices.			gaps			= 10;
			
			m_prices.			auto_layout		= EPositioning.eCenter;
			
			// Centring with zero offsets means that when the price texts get longer, the box grows
			// equally to the left and the right inside the wrapper.
			m_prices_wrapper.	addRule( m_prices, new UGUI_RelativeLayout.RuleDescription() {
				
				h_rule	= EPositioning.eCenter,
				v_rule 	= EPositioning.eCenter,
				
				h_param	= 0,
				v_param	= 0,
			} );
			
			m_price				= new UGUI_Label();
			m_prices.			addChild( m_price );
			m_price.			m_name				= "m_price";
			
			m_price.			width_mode			= ESizeMode.eWrap;
			m_price.			height				= 28;
			
			m_price.			text				= string.Empty;
			m_price.			text_horizontal_alignment
														= EPositioning.eCenter;
			// Rich text is on, so markup inside the price string is interpreted and not shown
			// literally.
			m_price.			rich_text			= true;
			m_price.			clip_text			= false;
			m_price.			max_lines			= 0;
			
			
			
			m_price.			font_name			= "bebasneue";
			m_price.			font_size			= 24;
			m_price.			font_style			= FontStyle.Normal;
			
			m_price.			content_color		= new Color32(33, 15, 1, 0xFF);
			
			m_price.			show_text_shadow	= true;
			m_price.			shadow_color		= new Color32(225, 198, 23, 0xFF);
			m_price.			shadow_offset		= new Vector2(0, 1);
			m_price.			show_text_outline	= false;
			
			
			m_prices.			addWeight( m_price, 2 );
			
			m_old_price				= new UGUI_Label();
			m_prices.				addChild( m_old_price );
			m_old_price.			m_name				= "m_old_price";
			
			m_old_price.			width_mode			= ESizeMode.eWrap;
			m_old_price.			height				= 28;
			
			m_old_price.			text				= string.Empty;
			m_old_price.			text_horizontal_alignment
															= EPositioning.eCenter;
			m_old_price.			rich_text			= true;
			m_old_price.			clip_text			= false;
			m_old_price.			max_lines			= 0;
			
			m_old_price.			font_name			= "bebasneue";
			m_old_price.			font_size			= 24;
			m_old_price.			font_style			= FontStyle.Normal;
			
			// The old price uses the caption brown plus (112, 80, 11), which gives (145, 95, 12),
			// a lighter tone than m_price, and it has no shadow.
			m_old_price.			content_color		= new Color32(33+112, 15+80, 1+11, 0xFF);
			
			m_old_price.			show_text_shadow	= false;
			m_old_price.			shadow_color		= new Color32(225, 198, 23, 0xFF);
			m_old_price.			shadow_offset		= new Vector2(0, 1);
			m_old_price.			show_text_outline	= false;
			
			
			// Strike-out bar: it is centred vertically on the old price label, its width is in
			// percentage mode so it follows the label instead of a pixel size, and its height
			// stays explicit.
			m_old_price.			addDisplayElement( new UGUI_DisplayElementResizableBitmap() {
				
				m_state			= string.Empty,
				icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/price_strike_out"),
				
				m_rectangle		= new Rect(0, 0, 2, 2),
				
				m_rule_h		= EPositioning.eAbsolute,
				m_rule_v		= EPositioning.eCenter,
				
				m_width_mode	= ESizeMode.ePercentage,
				m_height_mode	= ESizeMode.eExplicit,
				
				horizontal_tiling = false,
				vertical_tiling = false,
			}, false );
			
			m_prices.				addWeight( m_old_price, 1 );
		}
		
		/// <summary>
		/// Adds one 256x42 bitmap for each pointer state, matching the size set in the constructor.
		/// The state strings "up", "over" and "down" pick which bitmap is drawn.
		/// </summary>
		private void decorateMe ()
		{
			addDisplayElement( new UGUI_DisplayElementBitmap() {
				
				m_state			= "up",
				icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/buy_banknotes_big_button"),
				m_rectangle 	= new Rect(0, 0, 256, 42),
				m_rule_h 		= EPositioning.eAbsolute,
				m_rule_v 		= EPositioning.eAbsolute,
			}, false );
			
			addDisplayElement( new UGUI_DisplayElementBitmap() {
				
				m_state			= "over",
				icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/buy_banknotes_big_button_hover"),
				m_rectangle 	= new Rect(0, 0, 256, 42),
				m_rule_h 		= EPositioning.eAbsolute,
				m_rule_v 		= EPositioning.eAbsolute,
			}, false );
			
			addDisplayElement( new UGUI_DisplayElementBitmap() {
				
				m_state			= "down",
				icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/buy_banknotes_big_button_down"),
				m_rectangle 	= new Rect(0, 0, 256, 42),
				m_rule_h 		= EPositioning.eAbsolute,
				m_rule_v 		= EPositioning.eAbsolute,
			}, false );
		}
	}
}
