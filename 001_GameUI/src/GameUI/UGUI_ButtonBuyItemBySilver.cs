/*
 * Builds a 256x42 buy button with a coin background that has up, over and down bitmaps, like the
 * gold button but simpler. The caption is white with a black shadow. A single price label is
 * placed directly at (130, 7) with a fixed 100x28 size, with no wrapper or centring box. m_price
 * is null until createChildren runs, so price text can only be set after that.
 */
using UnityEngine;

using BasicTypes;

using UGUI;
using Model;

namespace GameUI
{
	public class UGUI_ButtonBuyItemBySilver : UGUI_SoundButton
	{
		public UGUI_ButtonBuyItemBySilver()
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
			
			// The caption is white on a black shadow, while m_price below keeps the brown and
			// yellow style of the gold button.
			content_color 				= new Color32(255, 255, 255, 0xFF);
			
			show_text_shadow			= true;
			shadow_color				= new Color32(0, 0, 0, 0xFF);
			shadow_offset				= new Vector2(0, 1);
			show_text_outline			= false;
		}
		
		/// <summary>
		/// Set by createChildren. It holds the price text the caller fills in.
		/// </summary>
		public UGUI_Label			m_price				= null;
		
		public override void createChildren ()
		{
			base.createChildren();
			decorateMe();
			
			m_price					= new UGUI_Label();
			addChild( m_price );
			m_price.				m_name				= "m_price";
			
			// The price has a fixed position and width. It is centred by its own text alignment
			// inside the 100 px and not by a layout rule.
			m_price.				x					= 130;			
			m_price.				y					= 7;
			
			m_price.				width				= 100;
			m_price.				height				= 28;
			
			
			m_price.				text				= string.Empty;
			m_price.				text_horizontal_alignment
															= EPositioning.eCenter;
			m_price.				rich_text			= true;
			m_price.				clip_text			= false;
			m_price.				max_lines			= 0;
			
			
			
			m_price.				font_name			= "bebasneue";
			m_price.				font_size			= 24;
			m_price.				font_style			= FontStyle.Normal;
			
			m_price.				content_color		= new Color32(33, 15, 1, 0xFF);
			
			m_price.				show_text_shadow	= true;
			m_price.				shadow_color		= new Color32(225, 198, 23, 0xFF);
			m_price.				shadow_offset		= new Vector2(0, 1);
			m_price.				show_text_outline	= false;
		}
		
		/// <summary>
		/// Adds one 256x42 coin bitmap for each pointer state, chosen by the state strings "up",
		/// "over" and "down".
		/// </summary>
		private void decorateMe ()
		{
			addDisplayElement( new UGUI_DisplayElementBitmap() {
				
				m_state			= "up",
				icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/buy_coins_big_button"),
				m_rectangle 	= new Rect(0, 0, 256, 42),
				m_rule_h 		= EPositioning.eAbsolute,
				m_rule_v 		= EPositioning.eAbsolute,
			}, false );
			
			addDisplayElement( new UGUI_DisplayElementBitmap() {
				
				m_state			= "over",
				icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/buy_coins_big_button_hover"),
				m_rectangle 	= new Rect(0, 0, 256, 42),
				m_rule_h 		= EPositioning.eAbsolute,
				m_rule_v 		= EPositioning.eAbsolute,
			}, false );
			
			addDisplayElement( new UGUI_DisplayElementBitmap() {
				
				m_state			= "down",
				icon_data		= UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/equipment_new/buy_coins_big_button_down"),
				m_rectangle 	= new Rect(0, 0, 256, 42),
				m_rule_h 		= EPositioning.eAbsolute,
				m_rule_v 		= EPositioning.eAbsolute,
			}, false );
		}
	}
}
