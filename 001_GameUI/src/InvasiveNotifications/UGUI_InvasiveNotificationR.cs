/*
 * Builds a 450 by 170 notification box with a title, a wrapped description, a small close button
 * near one corner and two 100 by 36 sound buttons side by side. createChildren runs base setup and
 * paints a nine-slice background stretched to the box. It then creates each child, adds it, styles
 * it and attaches its positioning rule. Buttons get one bitmap per visual state, keyed by state
 * name: up and over for the close button, and up, over and down for the other two. No click
 * handling is attached here. All fields are null until createChildren runs, so any handlers have
 * to be wired after it.
 */
using UnityEngine;

namespace InvasiveNotifications
{
	public class UGUI_InvasiveNotificationR : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Label 	m_label_title;
		public UGUI.UGUI_Label 	m_label_description;
		/// <summary>
		/// A plain UGUI_Button, unlike the two UGUI_SoundButton fields below.
		/// </summary>
		public UGUI.UGUI_Button m_button_close;
		public UGUI.UGUI_SoundButton m_button_share;
		public UGUI.UGUI_SoundButton m_button_ok;
		
		public UGUI_InvasiveNotificationR()
		{
			// Every child is placed by center, top or right rules relative to this 450 by 170 box,
			// so changing either value shifts all of them.
			width = 450f;
			height = 170;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			m_label_title = new UGUI.UGUI_Label();
			addChild(m_label_title);
			// Wrap sizing on both axes lets the title take its size from its text, and the
			// centered rule then keeps titles of any length centered.
			m_label_title.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_title.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_title.text = "Zakończenie turnieju";
			m_label_title.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_title.font_name = "Arial_Bold";
			m_label_title.font_size = 14;
			m_label_title.font_style = FontStyle.Normal;
			m_label_title.content_color = new Color32(255, 255, 255, 255);
			m_label_title.show_text_shadow = false;
			m_label_title.shadow_color = new Color32(0, 0, 0, 255);
			m_label_title.shadow_offset = new Vector2(0, 0);
			m_label_title.show_text_outline = false;
			// Centered horizontally; vertical rule eTop with an offset of 20.
			addRule(m_label_title, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eTop,
				h_param = 0f,
				v_param = 20f
			});
			
			m_label_description = new UGUI.UGUI_Label();
			addChild(m_label_description);
			// Full width with wrapped height capped by max_height at 54, so a long description
			// wraps across the box but its height does not exceed 54.
			m_label_description.percent_width = 100f;
			m_label_description.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_description.max_height = 54f;
			m_label_description.padding_left = 0f;
			m_label_description.padding_right = 0f;
			m_label_description.padding_top = 0f;
			m_label_description.padding_bottom = 0f;
			
			m_label_description.text = "Turniej w którym brałeś udział zakończył się. Zająłeś 25 miejsce i otrzymaleś 250pkt do rankingu na najlepszego gracza miesiąca.";
			m_label_description.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_description.font_name = "Arial";
			m_label_description.font_size = 14;
			m_label_description.font_style = FontStyle.Normal;
			m_label_description.content_color = new Color32(204, 204, 204, 255);
			m_label_description.show_text_shadow = false;
			m_label_description.shadow_color = new Color32(0, 0, 0, 255);
			m_label_description.shadow_offset = new Vector2(0, 0);
			m_label_description.show_text_outline = false;
			// Centered on both axes, then moved by v_param -10 off the exact middle.
			addRule(m_label_description, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = -10f
			});
			
			
			// 13 by 13 matches both close bitmaps. Only the up and over states are registered, so
			// this button has no separate pressed image.
			m_button_close = new UGUI.UGUI_Button();
			addChild(m_button_close);
			m_button_close.width = 13f;
			m_button_close.height = 13f;
			m_button_close.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){ 
				m_state = "up" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tooltip_close"),
				m_rectangle = new Rect(0f,0f,13f,13f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});
			m_button_close.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){ 
				m_state = "over" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tooltip_close_hover"),
				m_rectangle = new Rect(0f,0f,13f,13f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});
			// Anchored by eRight and eTop with offsets -10 and 10, keeping the button off the
			// corner edges.
			addRule(m_button_close, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eRight,
				v_rule = UGUI.UGUI_Component.EPositioning.eTop,
				h_param = -10f,
				v_param = 10f
			});
			m_button_share = new UGUI.UGUI_SoundButton();
			addChild(m_button_share);
			m_button_share.width = 100f;
			m_button_share.height = 36f;
			m_button_share.text = "Pochwal się";
			m_button_share.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;;
			m_button_share.font_name = "Arial_Bold";
			m_button_share.font_size = 14;
			m_button_share.font_style = FontStyle.Normal;
			m_button_share.content_color = new Color32(255, 255, 255, 255);
			m_button_share.show_text_shadow = true;
			m_button_share.shadow_color = new Color32(0, 0, 0, 255);
			m_button_share.shadow_offset = new Vector2(1, 1);
			m_button_share.show_text_outline = false;
			// Three state bitmaps, up, over and down, each at the full 100 by 36 button size with
			// absolute rules, so the art covers the button exactly.
			m_button_share.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "up" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_yellow"),
				m_rectangle = new Rect(0f,0f,100f,36f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});
			m_button_share.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "over" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_yellow_hover"),
				m_rectangle = new Rect(0f,0f,100f,36f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});
			m_button_share.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "down" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_yellow_down"),
				m_rectangle = new Rect(0f,0f,100f,36f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});	
			
			addRule(m_button_share, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eRight,
				h_param = -65f,
				v_param = -20f
			});
			
			
			
			// Same size, font and shadow settings as the share button; only the text and the green
			// textures differ.
			m_button_ok = new UGUI.UGUI_SoundButton();
			addChild(m_button_ok);
			m_button_ok.width = 100f;
			m_button_ok.height = 36f;
			m_button_ok.text = "OK";
			m_button_ok.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;;
			m_button_ok.font_name = "Arial_Bold";
			m_button_ok.font_size = 14;
			m_button_ok.font_style = FontStyle.Normal;
			m_button_ok.content_color = new Color32(255, 255, 255, 255);
			m_button_ok.show_text_shadow = true;
			m_button_ok.shadow_color = new Color32(0, 0, 0, 255);
			m_button_ok.shadow_offset = new Vector2(1, 1);
			m_button_ok.show_text_outline = false;
			m_button_ok.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "up" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_green"),
				m_rectangle = new Rect(0f,0f,100f,36f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});
			m_button_ok.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "over" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_green_hover"),
				m_rectangle = new Rect(0f,0f,100f,36f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});
			m_button_ok.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "down" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/button_green_down"),
				m_rectangle = new Rect(0f,0f,100f,36f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});
			
			// Share and OK differ only in h_param, -65 and 65. Their centers are 130 apart, so the
			// two 100-wide buttons leave a 30 gap between them and together span 230 of the 450
			// width.
			addRule(m_button_ok, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eRight,
				h_param = 65f,
				v_param = -20f
			});
			


		}
		
		
		private void decorateMe()
		{
			// Nine-slice art from a 64 by 64 source with 6-unit borders, stretched by percentage
			// to the whole box. With tiling off, the middle stretches rather than repeats.
			addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap(){
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/notification_big"),
				m_rectangle = new Rect(0f,0f,64f,64f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter,
				const_left = 6f, const_right = 6f, const_top = 6f, const_bottom = 6f,
				m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false,
			});
		}
	}
}
