/*
 * A tooltip with a pointer arrow. decorateMe draws a stretched background and, for the eTop and
 * eBottom directions only, a pointer bitmap. commitProperties rebuilds these decorations when the
 * direction changes and applies any queued label texts. updateDisplayList slides the pointer
 * sideways toward the owner's centre, clamped so it stays inside the tooltip. Label texts are kept
 * by component name and written into matching descendant labels on the next commit.
 */
using UnityEngine;
using UGUI;
using System.Collections.Generic;



namespace GameUI
{
	public class UGUI_TooltipLH : UGUI_ToolTip
	{
		public enum ETooltipDirection
		{
			eTop,
			eBottom,
			eLeft,
			eRight,
			eDirectionless
		}
		
		/// <summary>
		/// eBottom is the default, so the first decorateMe call in createChildren draws the
		/// downward pointer.
		/// </summary>
		private ETooltipDirection m_tooltipDirection=ETooltipDirection.eBottom;
		
		public ETooltipDirection tooltipDirection
		{
			get
			{
				return m_tooltipDirection;
			}
			set
			{
				if(m_tooltipDirection != value)
				{
					m_tooltipDirection = value;
					m_dirtyTooltipDirection = true;
					invalidateProperties();
				}
			}
		}
		
		private bool m_dirtyTooltipDirection;
		
		private bool m_dirtyLabels;
		
		/// <summary>
		/// Entries are never removed, so every refreshLabels pass writes all texts stored so far.
		/// </summary>
		private Dictionary<string, string> m_labelsToSet = new Dictionary<string, string>();
		
		private UGUI_DisplayElementBitmap m_dispElemTit;
		
		public UGUI_TooltipLH()
		{
		}

		
		public override void createChildren()
		{
			base.createChildren();
			
			decorateMe();
			
			this.min_height = 10;
			this.min_width = 16;
						

			// m_label_tip comes from UGUI_ToolTip and exists once base.createChildren has
			// returned.
			m_label_tip.padding_left = 12;
			m_label_tip.padding_right = 12;
			m_label_tip.padding_top = 2;
			m_label_tip.padding_bottom = 6;
			m_label_tip.font_name = "Arial_Black";
			m_label_tip.font_size = 14;
			m_label_tip.shadow_color = Color.black;
			m_label_tip.shadow_offset = new Vector2(1,1);
			m_label_tip.show_text_shadow = true;
			        
			// A change in label size changes the tooltip width, so the display list is invalidated
			// to recompute the pointer position.
			m_label_tip.addEventListener(UGUI_Event.EType.eResize, onResizeContent);
		}
		
		private void decorateMe()
		{
			// Clears the earlier elements first, so rebuilding after a direction change does not
			// stack a second background and pointer.
			clearDisplayElements();
			
			UGUI_DisplayElement3x3Bitmap disp_elem_bg = new UGUI_DisplayElement3x3Bitmap();
			disp_elem_bg.m_state = string.Empty;
			disp_elem_bg.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/tooltip_bg");
			disp_elem_bg.m_rectangle = new Rect(0,0,32,32);
			disp_elem_bg.m_rule_h = EPositioning.eCenter;
			disp_elem_bg.m_rule_v = EPositioning.eCenter;
			disp_elem_bg.const_left = 5;
			disp_elem_bg.const_right = 5;
			disp_elem_bg.const_top = 5;
			disp_elem_bg.const_bottom = 5;
			disp_elem_bg.m_width_mode = ESizeMode.ePercentage;
			disp_elem_bg.m_height_mode = ESizeMode.ePercentage;
			disp_elem_bg.horizontal_tiling = false;
			disp_elem_bg.vertical_tiling = false;
			addDisplayElement(disp_elem_bg);
			
			switch(tooltipDirection)
			{
			case ETooltipDirection.eTop:
				m_dispElemTit = new UGUI_DisplayElementBitmap();
				m_dispElemTit.m_state = string.Empty;
				m_dispElemTit.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/tooltip_pointer_up");
				// The up pointer is offset -30 from the top edge; the down pointer uses +30 from
				// the bottom edge.
				m_dispElemTit.m_rectangle = new Rect(0,-30,18,32);
				m_dispElemTit.m_rule_h = EPositioning.eCenter;
				m_dispElemTit.m_rule_v = UGUI_Component.EPositioning.eTop;
				addDisplayElement(m_dispElemTit);
				break;
			case ETooltipDirection.eBottom:
				m_dispElemTit = new UGUI_DisplayElementBitmap();
				m_dispElemTit.m_state = string.Empty;
				m_dispElemTit.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/tooltip_pointer_down");
				m_dispElemTit.m_rectangle = new Rect(0,30,18,32);
				m_dispElemTit.m_rule_h = EPositioning.eCenter;
				m_dispElemTit.m_rule_v = EPositioning.eBottom;
				addDisplayElement(m_dispElemTit);
				break;
				
			}
			
			
			
			
		}
		
		public override void commitProperties ()
		{
			// Read before base.commitProperties runs: a moved owner rectangle needs a redraw so
			// the pointer can follow it.
			if(m_dirty_tooltip_owner_rect)
			{
				invalidateDisplayList();
			}
			
			base.commitProperties ();
			
			if(m_dirtyTooltipDirection)
			{
				m_dirtyTooltipDirection = false;
				decorateMe();
				invalidateDisplayList();
				
			}
			if(m_dirtyLabels)
			{
				m_dirtyLabels = false;
				refreshLabels();
			}
		}
		
		public override void updateDisplayList(float unscaled_width, float unscaled_height)
		{
			base.updateDisplayList(unscaled_width,unscaled_height);
				
			// The owner's centre minus half the tooltip width gives its offset from the tooltip's
			// middle, which matches the pointer's centred horizontal rule.
			Vector2 centerOwner = this.transformDesktopToWindow(tooltip_owner_rect.center);
			float halfTooltipSize = rectangle.width * 0.5f;
			float initialTooltipx = centerOwner.x - halfTooltipSize;
			
			if(m_dispElemTit != null)
			{
				// For example, a tooltip 200 wide and a pointer 18 wide give a limit of (200 - 18)
				// * 0.5 - 5 = 86. An offset of 50 is kept as is, and an offset of 200 is clamped
				// to 86.
				float tooltipMaxCorrection = (rectangle.width - m_dispElemTit.m_rectangle.width) * 0.5f - 5;
				
				initialTooltipx = Mathf.Min(tooltipMaxCorrection, Mathf.Max(-tooltipMaxCorrection, initialTooltipx));
				
				m_dispElemTit.m_rectangle.x = initialTooltipx;
			}
		}
		
		/// <summary>
		/// A later call with the same name overwrites the earlier text. Nothing reaches the labels
		/// until the next commitProperties.
		/// </summary>
		public void setLabelText(string label, string text)
		{
			
			if(m_labelsToSet.ContainsKey(label))
			{
				m_labelsToSet[label] = text;
			}
			else
			{
				m_labelsToSet.Add(label, text);
			}
			
			m_dirtyLabels = true;
			invalidateProperties();
		}
		
		private void refreshLabels()
		{
			foreach(KeyValuePair<string, string> kvp in m_labelsToSet)
			{
				// A name that matches no descendant, or that matches a component that is not a
				// UGUI_Label, is skipped without error.
				UGUI_Component component = findDescendantByName( kvp.Key );
				UGUI_Label label;
				
				if (component != null) 
				{
					label = component as UGUI_Label;
					
					if(label != null)
					{
						label.text = kvp.Value;
					}
				}
			}
		}		
		
		/// <summary>
		/// The event handler wired up in createChildren for resizes of the tip label.
		/// </summary>
		private void onResizeContent(UGUI_Event ev)
		{
			invalidateDisplayList();
		}
	}
}
