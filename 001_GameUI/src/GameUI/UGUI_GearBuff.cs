/*
 * Builds a 66×66 buff tile on a stretched white-frame background. The tile holds a large centred
 * timer label, a hotkey badge in the top-left, a 45×45 icon and a small count label at the bottom.
 * Every label uses zet_order 5 and the icon uses 3, so the text overlaps the icon. At the end of
 * createChildren the tile gives itself layout weight 1 when its parent is a UGUI_Box. This only
 * takes effect if the tile was already added to that box before its children were created.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public class UGUI_GearBuff : UGUI_RelativeLayout
	{
		public UGUI_Label		m_buff_timer;
		public UGUI_Label 		m_buff_key;
		public UGUI_DelayedIcon m_buff_icon;
		public UGUI_Label 		m_buff_number;

		public UGUI_GearBuff ()
		{
			// The name and the 66×66 size are fixed here, before createChildren. The background
			// rectangle in decorateMe uses the same size.
			m_name = "m_buff";
			width = 66f;
			height = 66f;
		}
		
		public override void createChildren ()
		{
			base.createChildren();

			decorateMe();
			
			m_buff_timer = new UGUI_Label();
			addChild(m_buff_timer);
			m_buff_timer.m_name = "m_buff_timer";
			// Labels use zet_order 5 and the icon uses 3, so the timer, key and count are ordered
			// above the icon they overlap.
			m_buff_timer.zet_order = 5;
			m_buff_timer.text = "12";
			m_buff_timer.text_horizontal_alignment = EPositioning.eCenter;
			m_buff_timer.rich_text = false;
			m_buff_timer.clip_text = false;
			m_buff_timer.max_lines = 0;
			m_buff_timer.font_name = "bebasneue";
			// The timer label uses font size 30, the largest in the tile, and is centred exactly
			// on the tile.
			m_buff_timer.font_size = 30;
			m_buff_timer.font_style = FontStyle.Normal;
			m_buff_timer.content_color = new Color32(255, 255, 255, 255);
			m_buff_timer.show_text_shadow = false;
			m_buff_timer.shadow_color = new Color32(0, 0, 0, 255);
			m_buff_timer.shadow_offset = new Vector2(0f, 0f);
			m_buff_timer.show_text_outline = false;
			addRule(m_buff_timer, new RuleDescription() { 
				h_rule = EPositioning.eCenter, 
				v_rule = EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f});

			m_buff_key = new UGUI_Label();
			addChild(m_buff_key);
			m_buff_key.m_name = "m_buff_key";
			m_buff_key.width = 20f;
			m_buff_key.height = 20f;
			m_buff_key.zet_order = 5;
			m_buff_key.padding_left = 0f;
			m_buff_key.padding_right = 0f;
			// Only the top padding is non-zero, which moves the key digit 2 px down inside its
			// 20×20 hotkey badge.
			m_buff_key.padding_top = 2f;
			m_buff_key.padding_bottom = 0f;
			m_buff_key.text = "1";
			m_buff_key.text_horizontal_alignment = EPositioning.eCenter;
			m_buff_key.rich_text = false;
			m_buff_key.clip_text = false;
			m_buff_key.max_lines = 0;
			m_buff_key.font_name = "bebasneue";
			m_buff_key.font_size = 14;
			m_buff_key.font_style = FontStyle.Normal;
			m_buff_key.content_color = new Color32(10, 10, 10, 255);
			m_buff_key.show_text_shadow = false;
			m_buff_key.shadow_color = new Color32(0, 0, 0, 255);
			m_buff_key.shadow_offset = new Vector2(0f, 0f);
			m_buff_key.show_text_outline = false;
			// The badge bitmap belongs to the key label and uses the same 20×20 rectangle, so its
			// position follows the label's rule.
			m_buff_key.addDisplayElement(new UGUI_DisplayElementBitmap() {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/hotkey"),
				m_rectangle = new Rect(0f, 0f, 20, 20),
				m_rule_h = EPositioning.eAbsolute,
				m_rule_v = EPositioning.eAbsolute 
			}, false);
			addRule(m_buff_key, new RuleDescription() { 
				h_rule = EPositioning.eLeft, 
				v_rule = EPositioning.eTop,
				h_param = 2f,
				v_param = 2f
			});

			m_buff_icon = new UGUI_DelayedIcon();
			addChild(m_buff_icon);
			m_buff_icon.m_name = "m_buff_icon";
			m_buff_icon.width = 45f;
			m_buff_icon.height = 45f;
			m_buff_icon.zet_order = 3;
			// The icon sits 7 px off the vertical centre and leaves room at the bottom for
			// m_buff_number.
			addRule(m_buff_icon, new RuleDescription() { 
				h_rule = EPositioning.eCenter, 
				v_rule = EPositioning.eCenter,
				h_param = 0,
				v_param = -7
			});

			m_buff_number = new UGUI_Label();
			addChild(m_buff_number);
			m_buff_number.m_name = "m_buff_number";
			m_buff_number.zet_order = 5;
			m_buff_number.text = "1/10";
			m_buff_number.text_horizontal_alignment = EPositioning.eCenter;
			m_buff_number.rich_text = false;
			m_buff_number.clip_text = false;
			m_buff_number.max_lines = 0;
			m_buff_number.font_name = "bebasneue";
			m_buff_number.font_size = 14;
			m_buff_number.font_style = FontStyle.Normal;
			m_buff_number.content_color = new Color32(255, 255, 255, 255);
			m_buff_number.show_text_shadow = false;
			m_buff_number.shadow_color = new Color32(0, 0, 0, 255);
			m_buff_number.shadow_offset = new Vector2(0f, 0f);
			m_buff_number.show_text_outline = false;
			// Unlike the other labels, the count is anchored to the bottom edge with a positive
			// v_param of 4.
			addRule(m_buff_number, new RuleDescription() { 
				h_rule = EPositioning.eCenter, 
				v_rule = EPositioning.eBottom,
				h_param = 0,
				v_param = 4
			});

			// m_parent is read only here, at the end of createChildren. If the tile has no parent
			// yet, or its parent is not a UGUI_Box, no weight is registered and the tile keeps
			// whatever default sizing the parent gives it.
			UGUI_Box container = m_parent as UGUI_Box;
			if (container != null)
			{
				container.addWeight(this, 1);
			}

		}

		private void decorateMe()
		{
			// The 3x3 frame keeps 5 px fixed edges and does not tile, so it stretches to the full
			// 66×66 tile without distorting the corners.
			addDisplayElement(new UGUI_DisplayElement3x3Bitmap() { 
				m_state = string.Empty, 
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/hud_new/buff_bg_white_frame"), 
				m_rectangle = new Rect(0f, 0f, 66f, 66f), 
				m_rule_h = EPositioning.eAbsolute, 
				m_rule_v = EPositioning.eAbsolute,
				const_left = 5f, const_right = 5f, const_top = 5f, const_bottom = 5f,
				m_width_mode = ESizeMode.eWrap, m_height_mode = ESizeMode.eWrap,
				horizontal_tiling = false, vertical_tiling = false
			}, false);
		}
	}
}
