/*
 * Builds a tooltip that shows the inherited title label m_label_tip above a description label,
 * then sizes itself to fit both. The description setter only records a change and calls
 * invalidateProperties. commitProperties later copies the text into the label. Either label firing
 * eResize sets m_dirtyChildrenSize, and commitProperties then recomputes width and height.
 * commitProperties uses m_labelDescription, so createChildren must run before any commit.
 */
using UnityEngine;
using UGUI;

namespace RegionMap
{
	public class UGUI_LocationTooltip : UGUI_ToolTip
	{
		/// <summary>
		/// Starts hidden and not mouse-opaque, with a zet_order of 1020.
		/// </summary>
		public UGUI_LocationTooltip ():base()
		{
			min_height = 50;
			min_width = 160;
			visible = false;
			mouse_opaque = false;
			zet_order = 1020;
		}
	
		private string m_description = string.Empty;
		public string description 
		{	get 
			{	return m_description;	}
			set
			{
				// Assigning an equal string is ignored, so setting the same text again causes no
				// redraw or resize.
				if (m_description != value)
				{
					m_description = value;
					m_dirtyDescription = true;
					invalidateProperties();
				}
			}
		}
		private bool m_dirtyDescription;
		private UGUI_Label m_labelDescription;
		
	
		public override void createChildren ()
		{
			base.createChildren ();
			
			show_box = false;
			padding_top = 1;
			padding_bottom = 5;
			
			
			m_label_tip.width_mode = ESizeMode.eWrap;
			m_label_tip.height_mode = ESizeMode.eWrap;
			m_label_tip.text_horizontal_alignment = EPositioning.eCenter;
			m_label_tip.font_name = "Arial_Black";
			m_label_tip.font_size = 12;
			m_label_tip.content_color = new Color32(0xff,0xff,0xff,0xff);
			m_label_tip.shadow_color = new Color32(0x00,0x00,0x00,0xff);
			m_label_tip.shadow_offset = new Vector2 (1,1);
			m_label_tip.show_text_shadow = true;
			m_label_tip.padding_top = 0;
			m_label_tip.padding_left = 10;
			m_label_tip.padding_right = 10;

			// The label starts from the current description, so text set before createChildren
			// still appears.
			m_labelDescription = new UGUI_Label
			{
				width_mode = ESizeMode.eWrap,
				height_mode = ESizeMode.eWrap,
				font_name = "Arial",
				font_size = 12,
				content_color = new Color32(0xcc,0xcc,0xcc,0xff),
				shadow_color = Color.black,
				shadow_offset = new Vector2(1,1),
				show_text_shadow = true,
				text = description,
				padding_top = 0,
				padding_bottom = 0,
				padding_left = 5,
				padding_right = 5
			};
			addChild(m_labelDescription);
			// Gives the description label a weight of 1 in the base layout.
			addWeight(m_labelDescription, 1);
			
			// A resize from either label is what later triggers the size recalculation in
			// commitProperties.
			m_label_tip.addEventListener(UGUI_Event.EType.eResize, onChildResize);
			m_labelDescription.addEventListener(UGUI_Event.EType.eResize, onChildResize);

			decorateMe();
		}
		
		private void decorateMe()
		{
			{
				UGUI_DisplayElement3x3Bitmap item = new UGUI_DisplayElement3x3Bitmap();
				item.m_state = string.Empty;
				item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tooltip");
				item.m_rectangle = new Rect(0f, 0f, 64f, 64f);
				item.m_rule_h = UGUI_Component.EPositioning.eCenter;
				item.m_rule_v = UGUI_Component.EPositioning.eCenter;
				item.const_left = 6f;
				item.const_right = 6f;
				item.const_top = 24f;
				item.const_bottom = 6f;
				item.m_width_mode = UGUI_Component.ESizeMode.ePercentage;
				item.m_height_mode = UGUI_Component.ESizeMode.ePercentage;
				item.horizontal_tiling = false;
				item.vertical_tiling = false;
				
				addDisplayElement(item, false);
			}
			{
				UGUI_DisplayElementBitmap item = new UGUI_DisplayElementBitmap();
				item.m_state = string.Empty;
				item.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common/tooltip_pointer");
				// The y of -12 puts the pointer's source rectangle 12 units above the origin. It
				// is centered and anchored to the top.
				item.m_rectangle = new Rect(0f, -12f, 28f, 20f);
				item.m_rule_h = UGUI_Component.EPositioning.eCenter;
				item.m_rule_v = UGUI_Component.EPositioning.eTop;

				addDisplayElement(item, false);
			}
		}
		
		public override void commitProperties()
		{
			base.commitProperties();
	
			// Clears the flag before copying, so each change is applied once.
			if (m_dirtyDescription)
			{
				m_dirtyDescription = false;
				m_labelDescription.text = this.description;
			}
			
			if (m_dirtyChildrenSize)
			{
				m_dirtyChildrenSize = false;
				
				// Width is the wider label plus side padding: with labels 100 and 140 wide and
				// paddings of 4, it is 148. Height adds a fixed 10-unit gap: with heights 16 and
				// 30, padding_top 1 and padding_bottom 5, it is 16+10+30+1+5 = 62.
				width = Mathf.Max(m_label_tip.width, m_labelDescription.width) + padding_left + padding_right;
				height = m_label_tip.height + 10 + m_labelDescription.height + padding_top + padding_bottom;
			}
		}
		
		private bool m_dirtyChildrenSize;
		/// <summary>
		/// Only marks the size dirty. The new size is computed once in the next commitProperties,
		/// even if both labels resize.
		/// </summary>
		private void onChildResize(UGUI_Event ev)
		{
			m_dirtyChildrenSize = true;
			invalidateProperties();
		}
	}
}
