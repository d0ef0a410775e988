/*
 * Builds a 70 by 80 reward slot showing an item icon and a count label on a backing strip. It
 * shares its size, slot background and item icon placement with UGUI_RewardSlotAnimal, and the
 * count label takes the position that class gives to its star strip. createChildren runs base
 * setup, paints the background, then adds the label and the icon in that order. Both fields are
 * null before createChildren runs.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_RewardSlotItem : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Label m_label_number;
		public UGUI_DelayedIcon m_icon_item;
		
		public UGUI_RewardSlotItem()
		{
			x = 100f;
			y = 100f;
			width = 70f;
			height = 80f;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			
			m_label_number = new UGUI.UGUI_Label();
			addChild(m_label_number);
			// 60 by 20 matches the item_counter bitmap attached below, so the text sits on a strip
			// of exactly its own size.
			m_label_number.width = 60;
			m_label_number.height = 20;
			// The label gets zet_order 10, while the item icon added afterwards sets none.
			m_label_number.zet_order = 10;
			m_label_number.padding_left = 0f;
			m_label_number.padding_right = 2f;
			m_label_number.padding_top = 2f;
			m_label_number.padding_bottom = 0f;
			
			m_label_number.text = "10000";
			m_label_number.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_number.font_name = "Arial_Black";
			m_label_number.font_size = 14;
			m_label_number.font_style = FontStyle.Normal;
			m_label_number.content_color = new Color32(33, 33, 33, 255);
			// Shadow is switched off, so the shadow color and offset set next have no visible
			// effect unless show_text_shadow is turned on.
			m_label_number.show_text_shadow = false;
			m_label_number.shadow_color = new Color32(153, 153, 153, 255);
			m_label_number.shadow_offset = new Vector2(1, 1);
			m_label_number.show_text_outline = false;
			m_label_number.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap(){
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/item_counter"),
				m_rectangle = new Rect(0f,0f,60f,20f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			});	
			// Same eRight vertical rule and zero offsets as the star strip in
			// UGUI_RewardSlotAnimal.
			addRule(m_label_number, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eRight,
				h_param = 0f,
				v_param = 0f
			});
			
			m_icon_item = new UGUI_DelayedIcon();
			addChild(m_icon_item);
			m_icon_item.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			addRule(m_icon_item, new UGUI.UGUI_RelativeLayout.RuleDescription() {
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = -10f
			});
		}
		
		private void decorateMe()
		{
			// Same nine-slice background as UGUI_RewardSlotAnimal, so slot art changes belong in
			// both classes.
			addDisplayElement(new UGUI.UGUI_DisplayElement3x3Bitmap(){
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/backpack/backpack_slot_small"),
				m_rectangle = new Rect(0f,0f,70f,72f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eTop,
				const_left = 8f, const_right = 8f, const_top = 8f, const_bottom = 8f,
				m_width_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
				m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
				horizontal_tiling = false,
				vertical_tiling = false,
			});
		}
		
	}
}
