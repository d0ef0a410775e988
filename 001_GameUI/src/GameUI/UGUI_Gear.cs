/*
 * Builds a HUD gear bar as an auto-sized horizontal box, 66 high with 5 px gaps. Its first child
 * is an ammo panel holding a hotkey label, a framed icon, an ammo count label and an empty counter
 * row. The constructor sets only the box's own layout. createChildren builds the ammo panel and
 * registers it with weight 2 in this box. The public widget fields let other code change the key
 * text, icon, count text and counter contents after the children are built.
 */
using UnityEngine;
using UGUI;
using RuleDescription = UGUI.UGUI_RelativeLayout.RuleDescription;

namespace GameUI
{
	public class UGUI_Gear : UGUI_HBox
	{
		public UGUI_RelativeLayout m_ammo;
		public UGUI_Label			m_ammo_key;
		public UGUI_DelayedIcon		m_ammo_icon;
		public UGUI_Label			m_ammo_number;
		public UGUI_HBox			m_ammo_counter;

		public UGUI_Gear ()
		{
			// The box is named m_main_wrapper and placed at a fixed (100, 100). Its width wraps
			// its children while the height stays fixed at 66.
			m_name = "m_main_wrapper";
			x = 100f;
			y = 100f;
			width_mode = ESizeMode.eWrap;
			height = 66f;
			gaps = 5f;
			// Children are laid out centred along the box with 5 px gaps between them.
			auto_layout = EPositioning.eCenter;
		}
		
		public override void createChildren ()
		{
			base.createChildren();

			decorateMe();

			m_ammo = new UGUI_RelativeLayout();
			addChild(m_ammo);
			m_ammo.m_name = "m_ammo";
			m_ammo.width = 92f;
			m_ammo.height = 66f;		
			// The frame is a 3x3 bitmap with 5 px fixed edges and no tiling, so the corners keep
			// their size while the middle stretches to fill the 92×66 rectangle.
			m_ammo.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() { 
				m_state = string.Empty, 
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/buff_bg_white_frame"), 
				m_rectangle = new Rect(0f, 0f, 92f, 66f), 
				m_rule_h = EPositioning.eAbsolute, 
				m_rule_v = EPositioning.eAbsolute,
				const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f,
				m_width_mode = ESizeMode.eWrap, m_height_mode = ESizeMode.eWrap,
				horizontal_tiling = false, vertical_tiling = false
			}, false);
			// The ammo panel gets weight 2 in this box. UGUI_GearBuff registers itself with weight
			// 1 when its parent is a UGUI_Box.
			addWeight(m_ammo, 2);

			m_ammo_key = new UGUI_Label();
			m_ammo.addChild(m_ammo_key);
			m_ammo_key.m_name = "m_ammo_key";
			m_ammo_key.width = 20f;
			m_ammo_key.height = 20f;
			m_ammo_key.padding_left = 0f;
			m_ammo_key.padding_right = 0f;
			// Only the top padding is non-zero, which moves the one-character key text 2 px down
			// inside its 20×20 hotkey badge.
			m_ammo_key.padding_top = 2f;
			m_ammo_key.padding_bottom = 0f;
			m_ammo_key.text = "R";
			m_ammo_key.text_horizontal_alignment = EPositioning.eCenter;
			m_ammo_key.rich_text = false;
			m_ammo_key.clip_text = false;
			m_ammo_key.max_lines = 0;
			m_ammo_key.font_name = "bebasneue";
			m_ammo_key.font_size = 14;
			m_ammo_key.font_style = FontStyle.Normal;
			m_ammo_key.content_color = new Color32(10, 10, 10, 255);
			m_ammo_key.show_text_shadow = false;
			m_ammo_key.shadow_color = new Color32(0, 0, 0, 255);
			m_ammo_key.shadow_offset = new Vector2(0f, 0f);
			m_ammo_key.show_text_outline = false;
			// The hotkey bitmap is a display element of the label itself and uses the same 20×20
			// rectangle, so the badge background always matches the label's size.
			m_ammo_key.addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hotkey"),
				m_rectangle = new Rect(0f, 0f, 20, 20),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute 
			}, false);
			m_ammo.addRule(m_ammo_key, new RuleDescription() { 
				h_rule = EPositioning.eLeft, 
				v_rule = EPositioning.eTop,
				h_param = 2f,
				v_param = 2f
			});

			m_ammo_icon = new UGUI_DelayedIcon();
			m_ammo.addChild(m_ammo_icon);
			m_ammo_icon.m_name = "m_ammo_icon";
			// The 43×43 icon is anchored 2 px in from the right edge and covers the right half of
			// the 92 px panel.
			m_ammo_icon.width = 43f;
			m_ammo_icon.height = 43f;		
			m_ammo_icon.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() { 
				m_state = string.Empty, 
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/buff_bg_white_frame"), 
				m_rectangle = new Rect(0f, 0f, 43f, 43f), 
				m_rule_h = EPositioning.eAbsolute, 
				m_rule_v = EPositioning.eAbsolute,
				const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f,
				m_width_mode = ESizeMode.eWrap, m_height_mode = ESizeMode.eWrap,
				horizontal_tiling = false, vertical_tiling = false
			}, false);
			m_ammo.addRule(m_ammo_icon, new RuleDescription() {
				h_rule = EPositioning.eRight,
				v_rule = EPositioning.eTop,
				h_param = -2,
				v_param = 2
			});

			m_ammo_number = new UGUI_Label();
			m_ammo.addChild(m_ammo_number);
			m_ammo_number.m_name = "m_ammo_number";
			m_ammo_number.text = "5/8";
			m_ammo_number.text_horizontal_alignment = EPositioning.eCenter;
			m_ammo_number.rich_text = false;
			m_ammo_number.clip_text = false;
			m_ammo_number.max_lines = 0;
			m_ammo_number.font_name = "bebasneue";
			m_ammo_number.font_size = 18;
			m_ammo_number.font_style = FontStyle.Normal;
			m_ammo_number.content_color = new Color32(255, 255, 255, 255);
			m_ammo_number.show_text_shadow = false;
			m_ammo_number.shadow_color = new Color32(0, 0, 0, 255);
			m_ammo_number.shadow_offset = new Vector2(0f, 0f);
			m_ammo_number.show_text_outline = false;
			// The panel's centre is at x 46, so h_param -23 centres the count near x 23, in the
			// left half that the icon does not cover.
			m_ammo.addRule(m_ammo_number, new RuleDescription() {
				h_rule = EPositioning.eCenter,
				v_rule = EPositioning.eBottom,
				h_param = -23,
				v_param = -12
			});

			// The counter row starts empty. Its width wraps whatever is added later, and the row
			// is kept 5 px in from the panel's bottom-right corner.
			m_ammo_counter = new UGUI_HBox();
			m_ammo.addChild(m_ammo_counter);
			m_ammo_counter.m_name = "m_ammo_counter";
			m_ammo_counter.width_mode = ESizeMode.eWrap;
			m_ammo_counter.height = 12f;
			m_ammo_counter.gaps = 3f;
			// Items added to the counter are laid out from the right edge with 3 px gaps.
			m_ammo_counter.auto_layout = EPositioning.eRight;
			m_ammo.addRule(m_ammo_counter, new RuleDescription() {
				h_rule = EPositioning.eRight,
				v_rule = EPositioning.eBottom,
				h_param = -5,
				v_param = -5
			});

		}

		private void decorateMe()
		{

		}
	}
}
