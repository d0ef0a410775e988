/*
 * Builds a 110 by 80 tile that shows one animal with a count. createChildren first adds two
 * background bitmaps through decorateMe, then adds a counter label and a 70 by 70 delayed icon,
 * and pins each one with a relative-layout rule. Both public fields are assigned only in
 * createChildren, so they stay null until it runs.
 */
using UnityEngine;

namespace GameUI
{
	public class UGUI_MainUnifiedFHFinishedAnimalIcon : UGUI.UGUI_RelativeLayout
	{
		public UGUI.UGUI_Label m_label_counter;
		public UGUI_DelayedIcon m_icon_animal;

		/// <summary>
		/// The x and y of 100 are only starting values. The 110 width leaves 31 past the 79-wide
		/// background circle, and the counter label starts at left 79.
		/// </summary>
		public UGUI_MainUnifiedFHFinishedAnimalIcon()
		{
			x = 100f;
			y = 100f;
			width = 110f;
			height = 80f;
		}

		public override void createChildren()
		{
			base.createChildren();
			decorateMe();
			m_label_counter = new UGUI.UGUI_Label();
			addChild(m_label_counter);
			m_label_counter.m_name = "m_label_counter";
			m_label_counter.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_label_counter.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			// A left padding of 10 makes room for the 8-wide multiplier bitmap pinned to the
			// label's left edge, so the digits start 2 past it.
			m_label_counter.padding_left = 10f;
			m_label_counter.padding_right = 0f;
			m_label_counter.padding_top = 0f;
			m_label_counter.padding_bottom = 0f;
			m_label_counter.text = "44";
			m_label_counter.text_horizontal_alignment = UGUI.UGUI_Component.EPositioning.eCenter;
			m_label_counter.rich_text = false;
			m_label_counter.clip_text = false;
			m_label_counter.max_lines = 0;
			m_label_counter.font_name = "bebasneue";
			m_label_counter.font_size = 18;
			m_label_counter.font_style = FontStyle.Normal;
			m_label_counter.content_color = new Color32(255, 255, 255, 255);
			m_label_counter.show_text_shadow = true;
			m_label_counter.shadow_color = new Color32(0, 0, 0, 255);
			m_label_counter.shadow_offset = new Vector2(0f, -1f);
			m_label_counter.show_text_outline = false;
			m_label_counter.addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/summary_new/summary_multiplier"),
				m_rectangle = new Rect
				{
					x = 0f,
					y = 0f,
					width = 8f,
					height = 10f
				},
				m_rule_h = UGUI.UGUI_Component.EPositioning.eLeft,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			}, false);
			// Left 79 puts the counter exactly where the 79-wide circle ends. The -4 is an offset
			// from the bottom edge, in the bottom-right area where decorateMe pins the count
			// badge.
			addRule(m_label_counter, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eBottom,
				h_param = 79f,
				v_param = -4f
			});
			m_icon_animal = new UGUI_DelayedIcon();
			addChild(m_icon_animal);
			m_icon_animal.m_name = "m_icon_animal";
			m_icon_animal.width = 70f;
			m_icon_animal.height = 70f;
			// At left 5 the 70-wide icon spans 5 to 75, inside the 79-wide circle drawn by
			// decorateMe. Both are vertically centered in the 80-high tile.
			addRule(m_icon_animal, new UGUI.UGUI_RelativeLayout.RuleDescription
			{
				h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
				v_rule = UGUI.UGUI_Component.EPositioning.eCenter,
				h_param = 5f,
				v_param = 0f
			});
		}

		private void decorateMe()
		{
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/animal_circle_bg"),
				m_rectangle = new Rect
				{
					x = 0f,
					y = 0f,
					width = 79f,
					height = 79f
				},
				m_rule_h = UGUI.UGUI_Component.EPositioning.eLeft,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter
			}, false);
			// The 72 by 37 count badge is pinned to the bottom-right corner, the same corner the
			// counter label is anchored near.
			addDisplayElement(new UGUI.UGUI_DisplayElementBitmap
			{
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/summary_new/animal_circle_count"),
				m_rectangle = new Rect
				{
					x = 0f,
					y = 0f,
					width = 72f,
					height = 37f
				},
				m_rule_h = UGUI.UGUI_Component.EPositioning.eRight,
				m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom
			}, false);
		}
	}
}
