/*
 * Builds one fixed-size row of the active-quest overlay from four parts: a stretched background
 * and a thin separator line drawn as display elements, a wrapping description label, a counter
 * label inside its own layout, and an item icon inside another layout. decorateMe adds the display
 * elements first, and createChildren then creates the children and places each one with a
 * relative-layout rule. UGUI_ViewQuestsOverlay.refreshTasks writes the public fields right after
 * addChild, so they have to exist by the time the row is added to a parent.
 */
using UnityEngine;
using UGUI;
using GameUI;

namespace QuestsOverlay
{
	public class UGUI_OverlayActiveQuest : UGUI_RelativeLayout
	{
		/// <summary>
		/// Filled from outside after creation, so the text values set in createChildren are only
		/// initial content.
		/// </summary>
		public UGUI_Label m_label_description;
		public UGUI_RelativeLayout m_layout_counter;
		public UGUI_RelativeLayout m_layout_icon;
		public UGUI_Label m_label_counter;
		public UGUI_DelayedIcon m_icon_item;

		/// <summary>
		/// The row is 360 by 64, matching the 360-wide quest column in UGUI_ViewQuestsOverlay. It
		/// has no padding, so the rules below position children against the row's own edges.
		/// </summary>
		public UGUI_OverlayActiveQuest() : base()
		{
			width = 360.0f;
			height = 64.0f;
			padding_left = 0.0f;
			padding_right = 0.0f;
			padding_top = 0.0f;
			padding_bottom = 0.0f;
		}

		public override void createChildren() {
			base.createChildren();

			decorateMe();

			// ================================================================
			m_label_description = new UGUI_Label();
			addChild(m_label_description);
			m_label_description.m_name = "m_label_description";
			// With a fixed 245 width and wrapped height, the label's height follows its text,
			// while the row's own height stays the explicit 64.
			m_label_description.width = 245.0f;
			m_label_description.height_mode = ESizeMode.eWrap;
			m_label_description.text = "˽˽˽˽  ˽˽˽˽. asdolaks . fdaf k. Szlachetnego test test test test test test test test test";
			m_label_description.text_horizontal_alignment = EPositioning.eTop;
			// Rich text lets quest descriptions carry markup; the counter label below leaves it
			// off.
			m_label_description.rich_text = true;
			m_label_description.clip_text = false;
			m_label_description.max_lines = 0;
			m_label_description.font_name = "ArialCustom";
			m_label_description.font_size = 14;
			m_label_description.font_style = FontStyle.Normal;
			m_label_description.content_color = new Color32((byte)(255.0f), (byte)(255.0f), (byte)(255.0f), (byte)(255.0f));
			m_label_description.show_text_shadow = true;
			m_label_description.shadow_color = new Color32((byte)(0.0f), (byte)(0.0f), (byte)(0.0f), (byte)(255.0f));
			// The shadow falls one unit below the text; the counter label uses (1, 1) instead.
			m_label_description.shadow_offset = new Vector2((0.0f), (1.0f));
			m_label_description.show_text_outline = false;
			addRule(m_label_description, new UGUI_RelativeLayout.RuleDescription() { h_rule=EPositioning.eCenter, v_rule=EPositioning.eCenter, h_param=0.0f, v_param=0.0f } );
			
			
			// ================================================================
			m_layout_counter = new UGUI_RelativeLayout();
			addChild(m_layout_counter);
			m_layout_counter.m_name = "m_layout_counter";
			// 54 units wide, the same distance the separator line in decorateMe is placed from its
			// anchored edge, so the line marks the boundary of the counter area.
			m_layout_counter.width = 54.0f;
			m_layout_counter.height = 50.0f;
			addRule(m_layout_counter, new UGUI_RelativeLayout.RuleDescription() { h_rule=EPositioning.eBottom, v_rule=EPositioning.eCenter, h_param=-1.0f, v_param=0.0f } );
			
			
			// ================================================================
			m_label_counter = new UGUI_Label();
			m_layout_counter.addChild(m_label_counter);
			m_label_counter.m_name = "m_label_counter";
			m_label_counter.width_mode = ESizeMode.eWrap;
			m_label_counter.height_mode = ESizeMode.eWrap;
			m_label_counter.text = "10/20";
			m_label_counter.text_horizontal_alignment = EPositioning.eCenter;
			m_label_counter.rich_text = false;
			m_label_counter.clip_text = false;
			m_label_counter.max_lines = 0;
			m_label_counter.font_name = "Arial_Black";
			m_label_counter.font_size = 14;
			m_label_counter.font_style = FontStyle.Normal;
			m_label_counter.content_color = new Color32((byte)(255.0f), (byte)(255.0f), (byte)(255.0f), (byte)(255.0f));
			m_label_counter.show_text_shadow = true;
			m_label_counter.shadow_color = new Color32((byte)(0.0f), (byte)(0.0f), (byte)(0.0f), (byte)(255.0f));
			m_label_counter.shadow_offset = new Vector2((1.0f), (1.0f));
			m_label_counter.show_text_outline = false;
			m_layout_counter.addRule(m_label_counter, new UGUI_RelativeLayout.RuleDescription() { h_rule=EPositioning.eCenter, v_rule=EPositioning.eCenter, h_param=0.0f, v_param=1.0f } );
			
			
			// ================================================================
			m_layout_icon = new UGUI_RelativeLayout();
			addChild(m_layout_icon);
			m_layout_icon.m_name = "m_layout_icon";
			m_layout_icon.x = 100.0f;
			m_layout_icon.y = 100.0f;
			// The item icon inside takes 100 percent of this layout in both directions, so
			// changing these two values resizes the icon.
			m_layout_icon.width = 60.0f;
			m_layout_icon.height = 60.0f;
			addRule(m_layout_icon, new UGUI_RelativeLayout.RuleDescription() { h_rule=EPositioning.eTop, v_rule=EPositioning.eCenter, h_param=0.0f, v_param=0.0f } );
			
			
			// ================================================================
			m_icon_item = new UGUI_DelayedIcon();
			m_layout_icon.addChild(m_icon_item);
			m_icon_item.m_name = "m_icon_item";
			m_icon_item.percent_width = 100.0f;
			m_icon_item.percent_height = 100.0f;
			m_icon_item.icon_data = new SimpleGraphics.IconData() { m_texture=UGUI_Manager.layout_manager.m_textures_manager.getTexture(string.Empty), m_uv=SimpleGraphics.IconData.RECT_STANDARD, m_name=string.Empty };
			m_icon_item.mode = UGUI_Icon.EMode.eOriginal;
			m_layout_icon.addRule(m_icon_item, new UGUI_RelativeLayout.RuleDescription() { h_rule=EPositioning.eCenter, v_rule=EPositioning.eCenter, h_param=0.0f, v_param=0.0f } );
		}

		/// <summary>
		/// Adds two display elements, both with an empty state and without tiling: the background
		/// and the separator line.
		/// </summary>
		private void decorateMe() {
			{ // bitmap tło
				var elem = new UGUI_DisplayElement3x3Bitmap();
				elem.m_state = string.Empty;
				elem.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/active_quest_bg");
				elem.m_rectangle = new Rect(0.0f, 0.0f, 32.0f, 60.0f);
				elem.m_rule_h = EPositioning.eCenter;
				elem.m_rule_v = EPositioning.eCenter;
				// Fixed 8-unit borders from the 32 by 60 source keep the corners unscaled, while
				// the middle stretches to the row's full size through percentage sizing.
				elem.const_left = 8.0f;
				elem.const_right = 8.0f;
				elem.const_top = 8.0f;
				elem.const_bottom = 8.0f;
				elem.m_width_mode = ESizeMode.ePercentage;
				elem.m_height_mode = ESizeMode.ePercentage;
				elem.horizontal_tiling = false;
				elem.vertical_tiling = false;
				addDisplayElement(elem, false);
			}
			{ // bitmap linia oddzielająca
				var elem = new UGUI_DisplayElementResizableBitmap();
				elem.m_state = string.Empty;
				elem.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/mapa/horizontal_separator");
				// A 2 by 60 strip at explicit size, offset -54 horizontally from the edge its
				// eBottom rule anchors to and 2 down, with absolute vertical placement.
				elem.m_rectangle = new Rect(-54.0f, 2.0f, 2.0f, 60.0f);
				elem.m_rule_h = EPositioning.eBottom;
				elem.m_rule_v = EPositioning.eAbsolute;
				elem.m_width_mode = ESizeMode.eExplicit;
				elem.m_height_mode = ESizeMode.eExplicit;
				elem.horizontal_tiling = false;
				elem.vertical_tiling = false;
				addDisplayElement(elem, false);
			}
		}
	}
}
