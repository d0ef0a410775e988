/*
 * Builds the horizontal items strip shown inside the starter pack window. It has a large weapon
 * icon and a relative-layout money panel holding gold and silver circles with amount labels. The
 * constructor sets a fixed 930 by 250 size. createChildren runs base setup, then decorateMe, then
 * creates the children in order. Icons start from identically built IconData and labels from
 * literal text, and all are public fields so their images and amounts can be changed after
 * creation.
 */
using UnityEngine;
using SimpleGraphics;
using UGUI;
using Model;

namespace GameUI
{
	/// <summary>
	/// Direct children are m_weapon_icon, then m_money_display. The currency icons and amount
	/// labels belong to m_money_display, not to this box.
	/// </summary>
	public class UGUI_StarterPackItemsDisplayWidget: UGUI_HBox
	{		
		/// <summary>
		/// All six fields are assigned only in createChildren within this class and are null before
		/// it runs.
		/// </summary>
		public UGUI_DelayedWeaponIcon  	m_weapon_icon;
		public UGUI_RelativeLayout  	m_money_display;
		public UGUI_DelayedIcon  		m_gold_icon;
		public UGUI_DelayedIcon  		m_silver_icon;
		public UGUI_Label  				m_gold_amount_label;
		public UGUI_Label  				m_silver_amount_label;
		
		/// <summary>
		/// Sets size only. Of the 930 width, m_weapon_icon takes a fixed 700, which leaves 230 in
		/// the row.
		/// </summary>
		public UGUI_StarterPackItemsDisplayWidget() : base(){
			
			x = 100;
			y = 100;
			width = 930;
			height = 250;

			
		}
		
		public override void createChildren(){
			base.createChildren();
			
			// decorateMe has an empty body in this class, so this call adds no display elements.
			this.decorateMe();
			
			m_weapon_icon = new UGUI_DelayedWeaponIcon();
			this.addChild(m_weapon_icon);
			// m_name is set to "m_weaopn_icon", which differs from the field name. Any code
			// matching on m_name has to use this exact string.
			m_weapon_icon.m_name = "m_weaopn_icon";
			m_weapon_icon.x = 0;
			m_weapon_icon.y = 0;
			m_weapon_icon.width = 700;
			m_weapon_icon.percent_height = 100;
			// Each icon in this widget gets an IconData built the same way, with
			// IconData.RECT_STANDARD as m_uv and mode eOriginal.
			m_weapon_icon.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty), m_uv = IconData.RECT_STANDARD, m_name = string.Empty};
			m_weapon_icon.mode = UGUI_Icon.EMode.eOriginal;

			
			// A relative layout, so the icons and labels inside are positioned by addRule calls.
			// percent_width and percent_height are both 100.
			m_money_display = new UGUI_RelativeLayout();
			this.addChild(m_money_display);
			m_money_display.m_name = "m_money_display";
			m_money_display.x = 0;
			m_money_display.y = 0;
			m_money_display.percent_width = 100;
			m_money_display.percent_height = 100;
			

			

				// Vertical separator on the left edge: wrap width, percentage height, vertically
				// centred.
				m_money_display.addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_vertical"),
					m_rectangle = new Rect(0.0f,0.0f,2.0f,2.0f),
					m_rule_h = UGUI_Component.EPositioning.eLeft,
					m_rule_v = UGUI_Component.EPositioning.eCenter,
					m_width_mode = UGUI_Component.ESizeMode.eWrap,
					m_height_mode = UGUI_Component.ESizeMode.ePercentage,
					horizontal_tiling = false,
					vertical_tiling = false},false);
			

			
				// Drawn at its own 50 by 50 size, anchored left and centred. The x of -24 starts
				// it left of the anchor, so it spans from -24 to 26 around the left edge where the
				// separator is.
				m_money_display.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_plus"),
					m_rectangle = new Rect(-24.0f,0.0f,50.0f,50.0f),
					m_rule_h = UGUI_Component.EPositioning.eLeft,
					m_rule_v = UGUI_Component.EPositioning.eCenter},false);
			
			
			m_gold_icon = new UGUI_DelayedIcon();
			m_money_display.addChild(m_gold_icon);
			m_gold_icon.m_name = "m_gold_icon";
			m_gold_icon.x = 100;
			m_gold_icon.y = 100;
			m_gold_icon.width = 94;
			m_gold_icon.height = 94;
			m_gold_icon.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty), m_uv = IconData.RECT_STANDARD, m_name = string.Empty};
			m_gold_icon.mode = UGUI_Icon.EMode.eOriginal;
			// The circle bitmap has the same 94 by 94 size as the icon and is placed absolutely.
			// The silver icon gets the identical element.
			m_gold_icon.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_currency_circle"), m_rectangle = new Rect(0.0f,0.0f,94.0f,94.0f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute},false);
			// Anchored right and top at (-20, 20). The silver icon uses right and bottom at (-20,
			// -20), mirroring it vertically.
			m_money_display.addRule(m_gold_icon,new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eRight, v_rule = EPositioning.eTop, h_param = -20, v_param = 20});
			
			
			
			m_silver_icon = new UGUI_DelayedIcon();
			m_money_display.addChild(m_silver_icon);
			m_silver_icon.m_name = "m_silver_icon";
			m_silver_icon.x = 100;
			m_silver_icon.y = 100;
			m_silver_icon.width = 94;
			m_silver_icon.height = 94;
			m_silver_icon.icon_data = new IconData(){m_texture = UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty), m_uv = IconData.RECT_STANDARD, m_name = string.Empty};
			m_silver_icon.mode = UGUI_Icon.EMode.eOriginal;
			m_silver_icon.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_currency_circle"), m_rectangle = new Rect(0.0f,0.0f,94.0f,94.0f), m_rule_h = UGUI_Component.EPositioning.eAbsolute, m_rule_v = UGUI_Component.EPositioning.eAbsolute},false);
			m_money_display.addRule(m_silver_icon,new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eRight, v_rule = EPositioning.eBottom, h_param = -20, v_param = -20});
			
			
			// Both amount labels are 105 wide, right aligned, with height wrapped to the text and
			// 5 of top padding. Their text is literal here and can be overwritten through the
			// public fields.
			m_gold_amount_label = new UGUI_Label();
			m_money_display.addChild(m_gold_amount_label);
			m_gold_amount_label.m_name = "m_gold_amount_label";
			m_gold_amount_label.x = 100;
			m_gold_amount_label.y = 100;
			m_gold_amount_label.width = 105;
			m_gold_amount_label.height_mode= UGUI_Component.ESizeMode.eWrap;
			m_gold_amount_label.padding_left = 0;
			m_gold_amount_label.padding_right = 0;
			m_gold_amount_label.padding_top = 5;
			m_gold_amount_label.padding_bottom = 0;
			m_gold_amount_label.text = "2000";
			m_gold_amount_label.text_horizontal_alignment = EPositioning.eRight;
			m_gold_amount_label.rich_text = false;
			m_gold_amount_label.clip_text = false;
			m_gold_amount_label.max_lines = 0;
			m_gold_amount_label.font_name = "bebasneue";
			m_gold_amount_label.font_size = 42;
			m_gold_amount_label.font_style = FontStyle.Normal;
			m_gold_amount_label.content_color = new Color32(255,255,255,255);
			m_gold_amount_label.show_text_shadow = false;
			m_gold_amount_label.shadow_color = new Color32(0,0,0,255);
			m_gold_amount_label.shadow_offset = new Vector2(0f,0f);
			m_gold_amount_label.show_text_outline = false;
			// Anchored left and centre with v_param -60. The silver label uses +60, so the two
			// labels sit symmetrically about the vertical centre, as the top and bottom icons do.
			m_money_display.addRule(m_gold_amount_label,new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 0, v_param = -60});
			
			
			
			m_silver_amount_label = new UGUI_Label();
			m_money_display.addChild(m_silver_amount_label);
			m_silver_amount_label.m_name = "m_silver_amount_label";
			m_silver_amount_label.x = 100;
			m_silver_amount_label.y = 100;
			m_silver_amount_label.width = 105;
			m_silver_amount_label.height_mode= UGUI_Component.ESizeMode.eWrap;
			m_silver_amount_label.padding_left = 0;
			m_silver_amount_label.padding_right = 0;
			m_silver_amount_label.padding_top = 5;
			m_silver_amount_label.padding_bottom = 0;
			m_silver_amount_label.text = "2000";
			m_silver_amount_label.text_horizontal_alignment = EPositioning.eRight;
			m_silver_amount_label.rich_text = false;
			m_silver_amount_label.clip_text = false;
			m_silver_amount_label.max_lines = 0;
			m_silver_amount_label.font_name = "bebasneue";
			m_silver_amount_label.font_size = 42;
			m_silver_amount_label.font_style = FontStyle.Normal;
			m_silver_amount_label.content_color = new Color32(255,255,255,255);
			m_silver_amount_label.show_text_shadow = false;
			m_silver_amount_label.shadow_color = new Color32(0,0,0,255);
			m_silver_amount_label.shadow_offset = new Vector2(0f,0f);
			m_silver_amount_label.show_text_outline = false;
			// Mirror of the gold label's rule, with v_param 60 instead of -60.
			m_money_display.addRule(m_silver_amount_label,new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft, v_rule = EPositioning.eCenter, h_param = 0, v_param = 60});
		

			
			
		}	
		
		
		
		private void decorateMe(){
			
		}
	}
}
