/*
 * Builds a 70 by 80 reward slot that shows an item icon over a slot background, with a strip of
 * three stars along one edge. createChildren first runs the base setup and paints the background.
 * It then builds the star strip as a nested 61 by 20 layout with its own backing bitmap and adds
 * three star icons to it. Last, it adds the item icon to the slot itself. Each star carries two
 * bitmaps keyed by the states on and off, full and empty art, so the strip can show any mix of
 * full and empty stars from the same three icons. All fields stay null until createChildren has
 * run.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_RewardSlotAnimal : UGUI.UGUI_RelativeLayout
	{
		/// <summary>
		/// The stars are children of this strip, not of the slot, so their rules are relative to
		/// the strip's 61 by 20 area.
		/// </summary>
		public UGUI.UGUI_RelativeLayout m_layout_stars;
		public UGUI_DelayedIcon m_icon_item;
		/// <summary>
		/// The stars are declared in the order 1, 2, 0, but the index in each name follows
		/// placement: star0 gets h_param -17, star1 gets 0 and star2 gets 17.
		/// </summary>
		public UGUI.UGUI_Icon m_icon_star1;
		public UGUI.UGUI_Icon m_icon_star2;
		public UGUI.UGUI_Icon m_icon_star0;
		
		public UGUI_RewardSlotAnimal()
		{
			x = 100f;
			y = 100f;
			// Height 80 is 8 more than the 72-high background drawn in decorateMe, which is
			// anchored with eTop.
			width = 70f;
			height = 80f;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			decorateMe();

			m_layout_stars = new UGUI.UGUI_RelativeLayout();
			addChild(m_layout_stars);
			m_layout_stars.width = 61f;
			m_layout_stars.height = 20f;
			// The strip gets zet_order 10, while the item icon added later sets none.
			m_layout_stars.zet_order = 10;
			m_layout_stars.padding_left = 0f;
			m_layout_stars.padding_right = 1f;
			m_layout_stars.padding_top = 2f;
			m_layout_stars.padding_bottom = 0f;
			// The backing bitmap is exactly the strip's 61 by 20 size and centered on both axes,
			// so it fills the strip without stretching.
			m_layout_stars.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/stars_bg"),
				m_rectangle = new Rect(0f,0f,61f,20f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			});	
			// This uses the same eRight vertical rule and zero offsets as the counter label in
			// UGUI_RewardSlotItem, so the stars take the place where that slot shows its number.
			addRule(m_layout_stars, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eRight,
				h_param = 0f,
				v_param = 0f
			});
			m_icon_star1 = new UGUI.UGUI_Icon();
			m_layout_stars.addChild(m_icon_star1);
			// 15 by 14 matches the rectangles of both star bitmaps added below.
			m_icon_star1.width = 15;
			m_icon_star1.height = 14;
			m_icon_star1.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			// Full-star art goes under the state on and empty-star art under off. The same pair is
			// repeated for all three stars, so a texture path change has to be made in three
			// places.
			m_icon_star1.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "on" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_full"),
				m_rectangle = new Rect(0f,0f,15f,14f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});	
			m_icon_star1.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "off" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_empty"),
				m_rectangle = new Rect(0f,0f,15f,14f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});	
			m_layout_stars.addRule(m_icon_star1, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = 0f
			});
			
			m_icon_star2 = new UGUI.UGUI_Icon();
			m_layout_stars.addChild(m_icon_star2);
			m_icon_star2.width = 15;
			m_icon_star2.height = 14;
			m_icon_star2.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			m_icon_star2.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "on" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_full"),
				m_rectangle = new Rect(0f,0f,15f,14f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});	
			m_icon_star2.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "off" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_empty"),
				m_rectangle = new Rect(0f,0f,15f,14f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});	
			m_layout_stars.addRule(m_icon_star2, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 17f,
				v_param = 0f
			});
			
			m_icon_star0 = new UGUI.UGUI_Icon();
			m_layout_stars.addChild(m_icon_star0);
			m_icon_star0.width = 15;
			m_icon_star0.height = 14;
			m_icon_star0.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			m_icon_star0.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "on" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_full"),
				m_rectangle = new Rect(0f,0f,15f,14f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});	
			m_icon_star0.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap() {
				m_state = "off" ,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/star_empty"),
				m_rectangle = new Rect(0f,0f,15f,14f),
				m_rule_h = UGUI.UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eAbsolute
			});	
			// Offsets of -17, 0 and 17 place the star centers 17 apart. With 15-wide icons that
			// leaves 2 between neighbours, for a total span of 15+2+15+2+15 = 49 inside the
			// 61-wide strip.
			m_layout_stars.addRule(m_icon_star0, new UGUI.UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = -17f,
				v_param = 0f
			});

			
			// The item icon is added after the star strip and goes on the slot itself, not inside
			// the strip.
			m_icon_item = new UGUI_DelayedIcon();
			addChild(m_icon_item);
			m_icon_item.mode = UGUI.UGUI_Icon.EMode.eOriginal;
			// Centered, then moved by v_param -10; this is the same placement UGUI_RewardSlotItem
			// uses for its item icon.
			addRule(m_icon_item, new UGUI.UGUI_RelativeLayout.RuleDescription() {
				h_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 0f,
				v_param = -10f
			});
		}
		
		private void decorateMe()
		{
			// Nine-slice slot art at an explicit 70 by 72, centered horizontally and anchored
			// eTop. The 8-unit borders keep their size while the middle stretches.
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
