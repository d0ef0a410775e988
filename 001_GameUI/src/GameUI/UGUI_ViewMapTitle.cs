/*
 * Shows a title string in a horizontal strip: a left spacer, a label and a right spacer, each
 * spacer carrying a tiled decoration bitmap, all over a 3x3 background bitmap. The text setter
 * only stores the value and marks it dirty, and commitProperties copies it into the label.
 * createChildren gives the new label whatever text is already stored, so a value set before the
 * children exist still appears.
 */
using UnityEngine;


namespace GameUI
{
	public class UGUI_ViewMapTitle: UGUI.UGUI_HBox
	{
		/// <summary>
		/// Starts empty, so the label built in createChildren gets an empty string when no text has
		/// been set yet.
		/// </summary>
		string m_text = string.Empty;
		bool m_dirtyText = false;
		
		UGUI.UGUI_Spacer m_spacerLeft = null;
		UGUI.UGUI_Spacer m_spacerRight = null;
		UGUI.UGUI_Label m_label = null;
		
		public UGUI_ViewMapTitle()
		{
			// Takes the full parent width at a fixed height of 140.
			percent_width = 100;
			height = 140;
			auto_layout = UGUI.UGUI_Component.EPositioning.eBottom;
		}
		
		public string text
		{
			get { return m_text; }
			set
			{				
				// Assigning the current string again neither sets the dirty flag nor calls
				// invalidateProperties.
				if (m_text != value)
				{
					m_text = value;
					m_dirtyText = true;
					invalidateProperties();
				}
			}
		}
		
		public override void createChildren()
		{
			base.createChildren();
			
			m_spacerLeft = new UGUI.UGUI_Spacer();
			addChild(m_spacerLeft);			
						
			decorateSpacer(m_spacerLeft);
			
			m_label = new UGUI.UGUI_Label { font_name = "bebasneue", font_size = 38, shadow_color = new Color(0, 0, 0, 1.0f), 
				                            shadow_offset = new Vector2(0.0f, -2), show_text_shadow = true, 
				                            width_mode = UGUI.UGUI_Component.ESizeMode.eWrap, height_mode = UGUI.UGUI_Component.ESizeMode.eWrap,
				                            padding_bottom = 0, padding_left = 30, padding_right = 30, 
			                                text = text};
			addChild(m_label);
			
			
			m_spacerRight = new UGUI.UGUI_Spacer();
			addChild(m_spacerRight);
			
			decorateSpacer(m_spacerRight);
				
			decorateMe();
		}
		
		void decorateSpacer(UGUI.UGUI_Spacer spacer)
		{			
			// Both spacers use this texture. Width is in percentage mode with horizontal tiling
			// only and height is explicit, so the bitmap repeats across the spacer's width but not
			// its height.
			SimpleGraphics.IconData icon = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/world_map/title_decoration");
			spacer.addDisplayElement
			(
				new UGUI.UGUI_DisplayElementResizableBitmap
				{
					m_state = string.Empty,
					icon_data = icon,
					m_rectangle = new Rect(0, -28, 2, 2),
					m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI.UGUI_Component.EPositioning.eBottom,			
					m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI.UGUI_Component.ESizeMode.eExplicit,
					horizontal_tiling = true,
					vertical_tiling = false
				} 
				, false);		
		}
		
		void decorateMe()
		{
			SimpleGraphics.IconData icon = UGUI_Manager.instance.m_textures_manager.get("GUI_Elements/world_map/title_bg");
			addDisplayElement
			(
				new UGUI.UGUI_DisplayElement3x3Bitmap
				{					
					icon_data = icon,
					m_rule_h = UGUI.UGUI_Component.EPositioning.eCenter,
					m_rule_v = UGUI.UGUI_Component.EPositioning.eCenter,			
					m_width_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					m_height_mode = UGUI.UGUI_Component.ESizeMode.ePercentage,
					const_left = 0,
					const_right = 0,
					const_top = 0,
					const_bottom = 6,
					m_rectangle = new Rect(0, 0, 16, 103)
				}
				, false);			
		}
		
		public override void commitProperties()
		{
			base.commitProperties();
			
			// The flag is cleared as the label is updated, so a given change is written to the
			// label once.
			if (m_dirtyText)
			{
				m_dirtyText = false;
				m_label.text = text;			
			}
		}
	}
}
