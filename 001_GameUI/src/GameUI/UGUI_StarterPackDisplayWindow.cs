/*
 * Builds a fixed-size starter pack window as a vertical box. It holds three text labels, the items
 * strip built by UGUI_StarterPackItemsDisplayWidget, and a bottom bar with a timer, a promo badge,
 * the buy button and a value line. The constructor sets only size and padding. Every child is
 * created in createChildren, which runs base.createChildren, then decorateMe, then adds the
 * children. Texts come from Common.GetText keys and images from the layout manager's texture
 * manager, and each created child is kept in a public field so other code can reach it after
 * creation.
 */
using SimpleGraphics;
using UnityEngine;
using UGUI;
using Model;

namespace GameUI
{
	/// <summary>
	/// The window has five direct children, added in this order: m_heder_label, m_heder2_label,
	/// m_heder3_label, m_items_display, m_bottom_bar. Everything else is nested inside
	/// m_bottom_bar.
	/// </summary>
	public class UGUI_StarterPackDisplayWindow: UGUI_VBox
	{		
		/// <summary>
		/// The three labels are direct children of the window and take their text from
		/// Common.GetText keys. In this class they are assigned only in createChildren, so they are
		/// null until it has run.
		/// </summary>
		public UGUI_Label              	m_heder_label;
		public UGUI_Label              	m_heder2_label;
		public UGUI_Label              	m_heder3_label;
		/// <summary>
		/// The strip's inner children are built by its own createChildren. This window only names
		/// it and gives it a background.
		/// </summary>
		public UGUI_StarterPackItemsDisplayWidget m_items_display;		
		public UGUI_RelativeLayout          m_bottom_bar;
		/// <summary>
		/// m_timer and m_promo_badge are children of m_bottom_bar, not of the window, so their
		/// positions come from m_bottom_bar's addRule descriptions.
		/// </summary>
		public UGUI_CircleTimer				m_timer;
		public UGUI_PromoBadge				m_promo_badge;
        /// <summary>
        /// Also a child of m_bottom_bar, placed by a centre rule rather than by box order.
        /// </summary>
        public UGUI_ButtonBuyStarterPack m_buy_btn;
        /// <summary>
        /// These four fields form a two-level nest inside m_bottom_bar. m_value_info_box holds
        /// m_value_text_label and m_value_exprice_box, and m_value_exprice_box holds
        /// m_value_number_label and m_banknotes_icon.
        /// </summary>
        public UGUI_HBox m_value_info_box;
        public UGUI_Label m_value_text_label;
        public UGUI_HBox m_value_exprice_box;
        public UGUI_Label m_value_number_label;
        public UGUI_Icon m_banknotes_icon;
		
		/// <summary>
		/// Sets geometry only; no children or display elements exist until createChildren. With
		/// padding 9 on each side, the inner area is 928 - 18 = 910 wide and 568 - 18 = 550 tall.
		/// 910 is also the width of the rectangle given to m_items_display's background.
		/// </summary>
		public UGUI_StarterPackDisplayWindow() : base(){
			
			x = 10;
			y = 10;
			width = 928;
			height = 568;
			padding_left = 9;
			padding_right = 9;
			padding_top = 9;
			padding_bottom = 9;

			
		}
		
		public override void createChildren(){
			// Runs before anything else here, so whatever the base class prepares is in place
			// before decorateMe and the addChild calls below use this box.
			base.createChildren();

			// Attaches the window background to this box before any child is created.
			this.decorateMe();
			
			
			// The three labels have fixed heights of 55 + 55 + 40 = 150. Together with the
			// 250-high items strip, the fixed rows take 400 of the 550 inner height.
			m_heder_label = new UGUI_Label();
			this.addChild(m_heder_label);
			m_heder_label.m_name = "m_heder_label";
			m_heder_label.x = 0;
			m_heder_label.y = 0;
			m_heder_label.percent_width = 100;
			m_heder_label.height = 55;
			// The text is read once, when createChildren runs. Nothing in this class reads the key
			// again or refreshes the label.
			m_heder_label.text = Common.GetText("starter.pack.window.title");
			m_heder_label.text_horizontal_alignment = EPositioning.eCenter;
			m_heder_label.rich_text = false;
			m_heder_label.font_name = "bebasneue";
			m_heder_label.font_size = 36;
			m_heder_label.font_style = FontStyle.Normal;
			m_heder_label.content_color = new Color32(255,167,0,255);
			m_heder_label.show_text_shadow = false;
			m_heder_label.shadow_color = new Color32(0,0,0,255);
			m_heder_label.shadow_offset = new Vector2(0f,0f);
			m_heder_label.show_text_outline = false;

		
			
			

				// Both size modes are percentage and both tilings are on, so the pattern texture
				// is spread over the whole label. The identical element setup is used again on
				// m_bottom_bar.
				m_heder_label.addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
					m_rectangle = new Rect(0.0f,0.0f,3.0f,3.0f),
					m_rule_h = UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI_Component.EPositioning.eCenter,
					m_width_mode = UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI_Component.ESizeMode.ePercentage,
					horizontal_tiling = true,
					vertical_tiling = true},false);
			
			m_heder2_label = new UGUI_Label();
			this.addChild(m_heder2_label);
			m_heder2_label.m_name = "m_heder2_label";
			m_heder2_label.x = 0;
			m_heder2_label.y = 0;
			m_heder2_label.percent_width = 100;
			m_heder2_label.height = 55;
			m_heder2_label.text = Common.GetText("starter.pack.window.desc");
			m_heder2_label.text_horizontal_alignment = EPositioning.eCenter;
			// This is the only label in the window with rich_text set to true; every other label
			// here sets it to false.
			m_heder2_label.rich_text = true;
			m_heder2_label.font_name = "Arial";
			m_heder2_label.font_size = 14;
			m_heder2_label.font_style = FontStyle.Normal;
			m_heder2_label.content_color = new Color32(255,255,255,255);
			m_heder2_label.show_text_shadow = false;
			m_heder2_label.shadow_color = new Color32(0,0,0,255);
			m_heder2_label.shadow_offset = new Vector2(0f,0f);
			m_heder2_label.show_text_outline = false;
			
			
			
			// Separator anchored to the label's bottom edge. Its width follows the label by
			// percentage, its height is explicit, and tiling is off.
			m_heder2_label.addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
				m_rectangle = new Rect(0.0f,0.0f,2.0f,2.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eBottom,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eExplicit,
				horizontal_tiling = false,
				vertical_tiling = false},false);
			
			
			
			m_heder3_label = new UGUI_Label();
			this.addChild(m_heder3_label);
			m_heder3_label.m_name = "m_heder3_label";
			m_heder3_label.x = 0;
			m_heder3_label.y = 0;
			m_heder3_label.percent_width = 100;
			m_heder3_label.height = 40;
			m_heder3_label.text = Common.GetText("starter.pack.window.package.content");
			m_heder3_label.text_horizontal_alignment = EPositioning.eCenter;
			m_heder3_label.rich_text = false;
			m_heder3_label.font_name = "bebasneue";
			m_heder3_label.font_size = 26;
			m_heder3_label.font_style = FontStyle.Normal;
			m_heder3_label.content_color = new Color32(153,153,153,255);
			m_heder3_label.show_text_shadow = false;
			m_heder3_label.shadow_color = new Color32(0,0,0,255);
			m_heder3_label.shadow_offset = new Vector2(0f,0f);
			m_heder3_label.show_text_outline = false;
			

			// Same bottom separator setup as on m_heder2_label.
			m_heder3_label.addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator"),
				m_rectangle = new Rect(0.0f,0.0f,2.0f,2.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eBottom,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.eExplicit,
				horizontal_tiling = false,
				vertical_tiling = false},false);
			
			
			// A second, non-resizable bitmap is added to the same label after the separator. It is
			// centred horizontally on the bottom edge.
			m_heder3_label.addDisplayElement(new UGUI_DisplayElementBitmap(){m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_decoration"),
				m_rectangle = new Rect(0.0f,9.0f,17.0f,9.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eBottom},false);
			
			
			
			// No size is assigned here because the widget's constructor sets its own 930 by 250.
			// Only its name and background are set from this side.
			m_items_display = new UGUI_StarterPackItemsDisplayWidget();
			this.addChild(m_items_display);
			m_items_display.m_name = "m_items_display";


			
			
			// Background centred horizontally, placed absolutely on the vertical axis, with wrap
			// sizing on both axes. Its rectangle is 910 by 250, matching the window's inner width
			// and the widget's height.
			m_items_display.addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_weapon_bg_small"),
				m_rectangle = new Rect(0.0f,0.0f,910.0f,250.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				m_width_mode = UGUI_Component.ESizeMode.eWrap,
				m_height_mode = UGUI_Component.ESizeMode.eWrap,
				horizontal_tiling = false,
				vertical_tiling = false},false);
			
			
			// A relative layout, so its children are placed by addRule descriptions rather than by
			// the order they are added. percent_width and percent_height are both 100.
			m_bottom_bar = new UGUI_RelativeLayout();
			this.addChild(m_bottom_bar);
			m_bottom_bar.m_name = "m_bottom_bar";
			m_bottom_bar.x = 0;
			m_bottom_bar.y = 0;
			m_bottom_bar.percent_width = 100;
			m_bottom_bar.percent_height = 100;
			
			


			

				// Same tiled pattern background as on m_heder_label.
				m_bottom_bar.addDisplayElement(new UGUI_DisplayElementResizableBitmap(){m_state = string.Empty,
					icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/pattern"),
					m_rectangle = new Rect(0.0f,0.0f,3.0f,3.0f),
					m_rule_h = UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI_Component.EPositioning.eCenter,
					m_width_mode = UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI_Component.ESizeMode.ePercentage,
					horizontal_tiling = true,
					vertical_tiling = true},false);
			

				m_timer = new UGUI_CircleTimer();
				m_bottom_bar.addChild(m_timer);
				m_timer.m_name = "m_timer";
				// Anchored left and top with h_param 25. m_promo_badge below uses right and top
				// with h_param -25, mirroring it on the opposite edge.
				m_bottom_bar.addRule(m_timer, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eLeft,v_rule = EPositioning.eTop, h_param = 25,v_param = 0	});
			

			
				m_promo_badge = new UGUI_PromoBadge();
				m_bottom_bar.addChild(m_promo_badge);
				m_promo_badge.m_name = "m_promo_badge";
				m_bottom_bar.addRule(m_promo_badge, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.eRight,v_rule = EPositioning.eTop, h_param = -25,v_param = 0	});
			


			m_buy_btn = new UGUI_ButtonBuyStarterPack();
			m_bottom_bar.addChild(m_buy_btn);
			m_buy_btn.m_name = "m_buy_btn";
            // Centred on both axes, with v_param 8 applied on the vertical rule.
            m_bottom_bar.addRule(m_buy_btn, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eCenter, h_param = 0f, v_param = 8f });
            // A wrap-sized horizontal box that centres its children with a gap of 10. Its rule
            // anchors it at the horizontal centre and top of m_bottom_bar.
            m_value_info_box = new UGUI_HBox();
            m_bottom_bar.addChild(m_value_info_box);
            m_value_info_box.m_name = "m_value_info_box";
            m_value_info_box.x = 0f;
            m_value_info_box.y = 0f;
            m_value_info_box.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_value_info_box.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_value_info_box.padding_left = 0f;
            m_value_info_box.padding_right = 0f;
            // The only non-zero padding on this box is 3 at the top.
            m_value_info_box.padding_top = 3f;
            m_value_info_box.padding_bottom = 0f;
            m_value_info_box.gaps = 10f;
            m_value_info_box.auto_layout = UGUI_Component.EPositioning.eCenter;
            m_bottom_bar.addRule(m_value_info_box, new UGUI_RelativeLayout.RuleDescription() { h_rule = EPositioning.eCenter, v_rule = EPositioning.eTop, h_param = 0f, v_param = 0f });
            m_value_text_label = new UGUI_Label();
            m_value_info_box.addChild(m_value_text_label);
            m_value_text_label.m_name = "m_value_text_label";
            m_value_text_label.x = 0f;
            m_value_text_label.y = 0f;
            m_value_text_label.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_value_text_label.height_mode = UGUI_Component.ESizeMode.eWrap;
            m_value_text_label.text = Common.GetText("starter.pack.window.package.value");
            m_value_text_label.text_horizontal_alignment = EPositioning.eCenter;
            m_value_text_label.rich_text = false;
            m_value_text_label.font_name = "bebasneue";
            m_value_text_label.font_size = 26;
            m_value_text_label.font_style = FontStyle.Normal;
            m_value_text_label.content_color = new Color32(153, 153, 153, 255);
            m_value_text_label.show_text_shadow = false;
            m_value_text_label.shadow_color = new Color32(0, 0, 0, 255);
            m_value_text_label.shadow_offset = new Vector2(0f, 0f);
            m_value_text_label.show_text_outline = false;
            // Weights are registered right after each addChild. The text label gets 0 and
            // m_value_exprice_box gets 1, and m_value_exprice_box's weight is set before its own
            // children are added.
            m_value_info_box.addWeight(m_value_text_label, 0);
            m_value_exprice_box = new UGUI_HBox();
            m_value_info_box.addChild(m_value_exprice_box);
            m_value_exprice_box.m_name = "m_value_exprice_box";
            m_value_exprice_box.x = 100f;
            m_value_exprice_box.y = 100f;
            m_value_exprice_box.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_value_exprice_box.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Inner box with a gap of 5 between m_value_number_label and m_banknotes_icon.
            m_value_exprice_box.gaps = 5f;
            m_value_exprice_box.auto_layout = UGUI_Component.EPositioning.eCenter;
            // Uses the same prize_strike texture and rectangle as the second element on
            // m_banknotes_icon: centred, percentage width, wrap height, no tiling.
            m_value_exprice_box.addDisplayElement(new UGUI_DisplayElementResizableBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/prize_strike"), m_rectangle = new Rect(0f, -3f, 2f, 4f), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.eWrap, horizontal_tiling = false, vertical_tiling = false }, false);
            m_value_info_box.addWeight(m_value_exprice_box, 1);
            m_value_number_label = new UGUI_Label();
            m_value_exprice_box.addChild(m_value_number_label);
            m_value_number_label.m_name = "m_value_number_label";
            m_value_number_label.x = 0f;
            m_value_number_label.y = 0f;
            m_value_number_label.width_mode = UGUI_Component.ESizeMode.eWrap;
            m_value_number_label.height_mode = UGUI_Component.ESizeMode.eWrap;
            // Only literal text is set here. The field is public, so other code can overwrite it
            // after createChildren.
            m_value_number_label.text = "30.00 PLN";
            m_value_number_label.text_horizontal_alignment = EPositioning.eCenter;
            m_value_number_label.rich_text = false;
            m_value_number_label.clip_text = false;
            m_value_number_label.max_lines = 0;
            m_value_number_label.font_name = "bebasneue";
            m_value_number_label.font_size = 26;
            m_value_number_label.font_style = FontStyle.Normal;
            m_value_number_label.content_color = new Color32(153, 153, 153, 255);
            m_value_number_label.show_text_shadow = false;
            m_value_number_label.shadow_color = new Color32(0, 0, 0, 255);
            m_value_number_label.shadow_offset = new Vector2(0f, 0f);
            m_value_number_label.show_text_outline = false;
            // A fixed 45 by 36 icon. It is the only child in the value line with an explicit size;
            // the others wrap to content.
            m_banknotes_icon = new UGUI_Icon();
            m_value_exprice_box.addChild(m_banknotes_icon);
            m_banknotes_icon.m_name = "m_banknotes_icon";
            m_banknotes_icon.x = 100f;
            m_banknotes_icon.y = 100f;
            m_banknotes_icon.width = 45;
            m_banknotes_icon.height = 36;
            // The icon gets two elements in order: first the banknotes image at percentage size on
            // both axes, then the prize_strike element with the same settings as on
            // m_value_exprice_box.
            m_banknotes_icon.addDisplayElement(new UGUI_DisplayElementResizableBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/starterpack_currency_banknotes"), m_rectangle = new Rect(0f, -3f, 2f, 5f), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.ePercentage, horizontal_tiling = false, vertical_tiling = false }, false);
            m_banknotes_icon.addDisplayElement(new UGUI_DisplayElementResizableBitmap() { m_state = string.Empty, icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/starterpack/prize_strike"), m_rectangle = new Rect(0f, -3f, 2f, 4f), m_rule_h = UGUI_Component.EPositioning.eCenter, m_rule_v = UGUI_Component.EPositioning.eCenter, m_width_mode = UGUI_Component.ESizeMode.ePercentage, m_height_mode = UGUI_Component.ESizeMode.eWrap, horizontal_tiling = false, vertical_tiling = false }, false);
			
		}	


		
		/// <summary>
		/// Adds one 3x3 bitmap background that covers this box by percentage on both axes. The
		/// texture is given with a 256 by 256 rectangle and const_ values of 10 on every side.
		/// </summary>
		private void decorateMe(){


			this.addDisplayElement(new UGUI_DisplayElement3x3Bitmap(){m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/window_bg"),
				m_rectangle = new Rect(0.0f,0.0f,256.0f,256.0f),
				m_rule_h = UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI_Component.EPositioning.eCenter,
				
				const_left = 10.0f,
				const_right = 10.0f,
				const_top = 10.0f,
				const_bottom = 10.0f,
				
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false},false);
			
		}
	}
}
