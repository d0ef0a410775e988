/*
 * Builds a fixed 302 by 392 panel for buying energy. It is layered from a stretched 3x3
 * background, a small close button, a centered title, an inner 185 by 240 layout with its own
 * background, and a buy button near the bottom. The inner layout holds the "full" label, an energy
 * icon and two price labels, one for banknotes and one for coins, each drawing its currency
 * bitmap. Each child is positioned through addRule on the layout that owns it. UGUI_ViewBuyEnergy
 * reaches into the public fields to set localized text, prices, visibility and the icon path,
 * replacing most values set here.
 */
using UnityEngine;
using Model;
using GameUI;
using SimpleGraphics;
using UGUI;

namespace GameUI
{
	public class UGUI_BuyEnergy : UGUI_RelativeLayout
	{
		/// <summary>
		/// These fields are public so UGUI_ViewBuyEnergy can set text, visibility, the enabled flag
		/// and click listeners on these parts directly.
		/// </summary>
		public  UGUI_ButtonCloseTooltip	m_button_close;
		public  UGUI_Label	m_label_title;
		public  UGUI_RelativeLayout	m_layout_buy;
		public  UGUI_ButtonAddEnergy	m_button_buy;
                                        
		/// <summary>
		/// These four are children of m_layout_buy, not of this panel.
		/// </summary>
		public  UGUI_Label	m_label_full;
		public  UGUI_Label	m_label_banknotes;
		public  UGUI_DelayedIcon	m_icon_energy;
		public  UGUI_Label	m_label_coins;

		public UGUI_BuyEnergy ()
		{
			width                = 302;
			height               = 392;
			padding_left         = 8;
			padding_right        = 8;
			padding_top          = 8;
			padding_bottom       = 20;
		}

		/// <summary>
		/// The background is added first through decorateMe, then the children in order. Every
		/// field stays null until this method has run. Each child is added with addChild before its
		/// properties and rule are set.
		/// </summary>
		public override void createChildren ()
		{
			base.createChildren ();
			
			decorateMe();

			m_button_close                  = new UGUI_ButtonCloseTooltip();
			addChild(m_button_close);
			m_button_close.m_name			= "m_button_close";
			m_button_close.width             = 15;
			m_button_close.height            = 15;
			addRule(m_button_close,  new RuleDescription() { h_rule = EPositioning.eBottom, v_rule = EPositioning.eTop,  h_param = 0f, v_param = 0f});

			m_label_title                   = new UGUI_Label();
			addChild(m_label_title);
			m_label_title.m_name			= "m_label_title";
			m_label_title.width_mode         = ESizeMode.eWrap;
			m_label_title.height_mode        = ESizeMode.eWrap;
			m_label_title.text               = "POTRZEBUJESZ DUŻO WIĘCEJ ENERGII!";
			m_label_title.text_horizontal_alignment = EPositioning.eCenter;
			m_label_title.rich_text          = false;
			m_label_title.font_name          = "arial_bold";
			m_label_title.font_size          = 18;
			m_label_title.font_style         = FontStyle.Normal;
			m_label_title.content_color      = new Color32(255,255,255,255);
			m_label_title.show_text_shadow   = true;
			m_label_title.shadow_color       = new Color32(0,0,0,255);
			m_label_title.shadow_offset      = new Vector2 (1, 1);
			m_label_title.show_text_outline  = false;
			// The title is centered horizontally and offset 8 from the top.
			addRule(m_label_title,  new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop,  h_param = 0f, v_param = 8});

			m_layout_buy                    = new UGUI_RelativeLayout();
			addChild(m_layout_buy);
			m_layout_buy.m_name				= "m_layout_buy";
			m_layout_buy.width               = 185;
			m_layout_buy.height              = 240;
			// The stacking values are zet_order 10 for this layout and 20 for its labels. The icon
			// has 50, the highest in the panel.
			m_layout_buy.zet_order           = 10;
			// The inner background uses an empty state string and absolute rules. Its 185 by 240
			// rectangle equals the layout's own size.
			m_layout_buy.addDisplayElement(new UGUI_DisplayElementBitmap() {m_state="", icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/energy_add_bg"),
				m_rectangle = new Rect(0,0,185,240),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute},false);
			// The inner layout is anchored 55 from the bottom. This leaves a band under it where
			// the buy button, anchored at -5, sits.
			addRule(m_layout_buy,  new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom,  h_param = 0f, v_param = -55});
			
			m_label_full                    = new UGUI_Label();
			m_layout_buy.addChild(m_label_full);
			m_label_full.m_name				= "m_label_full";
			m_label_full.x                   = 100;
			m_label_full.y                   = 100;
			m_label_full.width_mode          = ESizeMode.eWrap;
			m_label_full.height_mode         = ESizeMode.eWrap;
			m_label_full.zet_order           = 20;
			m_label_full.text                = "DO PEŁNA!";
			m_label_full.text_horizontal_alignment = EPositioning.eCenter;
			m_label_full.rich_text           = false;
			m_label_full.font_name           = "arial_black";
			m_label_full.font_size           = 18;
			m_label_full.font_style          = FontStyle.Normal;
			m_label_full.content_color       = new Color32(65,41,29,255);
			m_label_full.show_text_shadow    = true;
			m_label_full.shadow_color        = new Color32(255,255,255,143);
			m_label_full.shadow_offset       = new Vector2 (1, 1);
			m_label_full.show_text_outline   = false;
			// Inside the inner layout the "full" label is offset 5 from the top and the icon 60,
			// so the label stays above the icon.
			m_layout_buy.addRule(m_label_full,  new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop,  h_param = 0f, v_param = 5f});

			m_label_banknotes               = new UGUI_Label();
			m_layout_buy.addChild(m_label_banknotes);
			m_label_banknotes.m_name		= "m_label_banknotes";
			m_label_banknotes.width_mode     = ESizeMode.eWrap;

			m_label_banknotes.height_mode    = ESizeMode.eWrap;
			// min_height 26 matches the 26-pixel-high banknote bitmap. padding_left 37 keeps the
			// text clear of that 35-wide bitmap plus a 2-pixel gap.
			m_label_banknotes.min_height     = 26f;
			m_label_banknotes.zet_order      = 20;
			m_label_banknotes.padding_left   = 37f;
			m_label_banknotes.padding_right  = 0f;
			m_label_banknotes.padding_top    = 0f;
			m_label_banknotes.padding_bottom = 0f;
			m_label_banknotes.text           = "1400";
			m_label_banknotes.text_horizontal_alignment = EPositioning.eCenter;
			m_label_banknotes.rich_text      = false;
			m_label_banknotes.font_name      = "arial_bold";
			m_label_banknotes.font_size      = 16;
			m_label_banknotes.font_style     = FontStyle.Normal;
			m_label_banknotes.content_color  = new Color32(255,255,255,255);
			m_label_banknotes.show_text_shadow = true;
			m_label_banknotes.shadow_color   = new Color32(0,0,0,143);
			m_label_banknotes.shadow_offset  = new Vector2 (1, 1);
			m_label_banknotes.show_text_outline = false;
			m_label_banknotes.addDisplayElement(new UGUI_DisplayElementBitmap() {m_state="", icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/shop/shop_item_button_buy_banknotes"),
				m_rectangle = new Rect(0,0,35,26),
				m_rule_h = UGUI_Component.EPositioning.eTop, m_rule_v = UGUI_Component.EPositioning.eCenter},false);
			// The banknote and coin labels use the same rule, centered and -20 from the bottom.
			// The view decides which of them is visible.
			m_layout_buy.addRule(m_label_banknotes,  new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom,  h_param = 0f, v_param = -20});
			
			m_icon_energy                   = new UGUI_DelayedIcon();
			m_layout_buy.addChild(m_icon_energy);
			m_icon_energy.m_name			= "m_icon_energy";
			m_icon_energy.width              = 272;
			m_icon_energy.height             = 132;
			m_icon_energy.zet_order          = 50;
			m_icon_energy.mode               = UGUI_Icon.EMode.eOriginal;
			m_layout_buy.addRule(m_icon_energy,  new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop,  h_param = 0f, v_param = 60});
			
			m_label_coins                   = new UGUI_Label();
			m_layout_buy.addChild(m_label_coins);
			m_label_coins.m_name			= "m_label_coins";
			m_label_coins.width_mode         = ESizeMode.eWrap;
			m_label_coins.height_mode        = ESizeMode.eWrap;
			m_label_coins.min_height         = 26f;
			m_label_coins.zet_order          = 20;
			// This label is laid out like the banknote label. The coin bitmap is 27 by 20, so the
			// same padding_left of 37 leaves a 10-pixel gap before the text.
			m_label_coins.padding_left       = 37f;
			m_label_coins.padding_right      = 0f;
			m_label_coins.padding_top        = 0f;
			m_label_coins.padding_bottom     = 0f;
			m_label_coins.text               = "1400";
			m_label_coins.text_horizontal_alignment = EPositioning.eCenter;
			m_label_coins.rich_text          = false;
			m_label_coins.font_name          = "arial_bold";
			m_label_coins.font_size          = 16;
			m_label_coins.font_style         = FontStyle.Normal;
			m_label_coins.content_color      = new Color32(255,255,255,255);
			m_label_coins.show_text_shadow   = true;
			m_label_coins.shadow_color       = new Color32(0,0,0,143);
			m_label_coins.shadow_offset      = new Vector2 (1, 1);
			m_label_coins.show_text_outline  = false;
			m_label_coins.addDisplayElement(new UGUI_DisplayElementBitmap() {m_state="", icon_data=UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/shop/shop_item_button_buy_coins"),
				m_rectangle = new Rect(0,0,27,20),
				m_rule_h = UGUI_Component.EPositioning.eTop, m_rule_v = UGUI_Component.EPositioning.eCenter},false);
			m_layout_buy.addRule(m_label_coins,  new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom,  h_param = 0f, v_param = -20});
			
			// The buy button is a child of this panel, not of m_layout_buy. It repeats the wrap
			// sizing, padding, shadow and alignment its own constructor sets; only the text and
			// the lowercase font_name differ.
			m_button_buy                    = new UGUI_ButtonAddEnergy();
			addChild(m_button_buy);
			m_button_buy.m_name				= "m_button_buy";
			m_button_buy.width_mode          = ESizeMode.eWrap;
			m_button_buy.height_mode         = ESizeMode.eWrap;
			m_button_buy.padding_left        = 25;
			m_button_buy.padding_right       = 25;
			m_button_buy.padding_top         = 4;
			m_button_buy.padding_bottom      = 5;
			m_button_buy.text                = "ODNÓW";
			m_button_buy.text_horizontal_alignment = EPositioning.eCenter;
			m_button_buy.rich_text           = false;
			m_button_buy.font_name           = "arial_bold";
			m_button_buy.font_size           = 16;
			m_button_buy.font_style          = FontStyle.Normal;
			m_button_buy.content_color       = new Color32(255,255,255,255);
			m_button_buy.show_text_shadow    = true;
			m_button_buy.shadow_color        = new Color32(0,0,0,127);
			m_button_buy.shadow_offset       = new Vector2 (1, 1);
			m_button_buy.show_text_outline   = false;
			addRule(m_button_buy,  new RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eBottom,  h_param = 0f, v_param = -5});
		}
		
		/// <summary>
		/// Adds the panel's only background: a 32 by 60 texture split as a 3x3 with 4-pixel
		/// borders. Percentage sizing and disabled tiling let it scale with the panel instead of
		/// keeping its source size. The empty state string matches the other stateless backgrounds
		/// in this file.
		/// </summary>
		private void decorateMe ()
		{
			UGUI_DisplayElement3x3Bitmap display_element = null;

			display_element = new UGUI_DisplayElement3x3Bitmap ();
			display_element.m_state = "";
			display_element.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get ("GUI_Elements/common/active_quest_bg");
			display_element.m_rectangle = new Rect (0, 0, 32, 60);
			display_element.m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter;
			display_element.m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter;
			display_element.const_left = 4;
			display_element.const_right = 4;
			display_element.const_top = 4;
			display_element.const_bottom = 4;
			display_element.m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			display_element.m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage;
			display_element.horizontal_tiling = false;
			display_element.vertical_tiling = false;
			addDisplayElement (display_element);
		}
	}
}
