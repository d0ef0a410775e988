/*
 * Draws an on-screen highlight around each GUI entity tagged with GUIHighlighted. For each newly
 * matching entity the system creates a UGUI_Highlighter, keyed by entity id in m_highlighters, and
 * adds it to the layout manager. When the entity stops matching, the highlighter is removed from
 * both. On every frame each highlighter places a rectangle over its target window and shows a
 * label with the window's name and rectangle on the tooltip layer.
 */
using System;
using System.Collections.Generic;
using EntitySystem;
using Component = EntitySystem.Component;

using UnityEngine;
using UGUI;


namespace GUIEditor
{
	/// <summary>
	/// Marker component. GUIMouseSystem writes the click fields to tell a short click from a drag.
	/// </summary>
	public class GUIHighlighted : Component
	{
		public bool mouse_clicked = false;
		public float  mouse_click_time = 0.0f;
	}
	
	public class GUIHighlighterSystem : EntitySystemBase
	{
		/// <summary>
		/// One highlighter per entity id, so that removal can find the window that was added to the
		/// layout manager.
		/// </summary>
		private SortedDictionary<int, UGUI_Highlighter> m_highlighters = new SortedDictionary<int, UGUI_Highlighter>();
		
		public GUIHighlighterSystem() : base(new Aspect(new Type[]{typeof(GUIComponent), typeof(GUIHighlighted)}))
		{
		}
		
		protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed) 
		{
			foreach(Entity e in added)
			{
				m_highlighters.Add(e.getId(), new UGUI_Highlighter());
				
				m_highlighters[ e.getId()].m_current_window = e.getComponent<GUIComponent>().component;
				UGUI_Manager.layout_manager.addWindow(m_highlighters[e.getId()]);
			}
			foreach(Entity e in removed)
			{
				UGUI_Manager.layout_manager.removeWindow(m_highlighters[e.getId()]);
				m_highlighters.Remove(e.getId());
			}
		}
		
		/// <summary>
		/// Removes every highlighter still registered from the layout manager. The dictionary
		/// itself is not cleared.
		/// </summary>
		public override void dispose()
		{
			foreach(KeyValuePair<int, UGUI_Highlighter> kvp in m_highlighters)
			{
				UGUI_Manager.layout_manager.removeWindow(kvp.Value);
			}
		}
	}
	
	public class UGUI_Highlighter : UGUI_Component
	{
		private UGUI_RelativeLayout m_selected_frame;
		private UGUI_Label m_label_name;
		public UGUI_Component m_current_window;
		
		public UGUI_Highlighter()
		{
		}
		
		/// <summary>
		/// The frame and label sit on the layout manager's tooltip layer, not under this component,
		/// so they have to be removed here one by one.
		/// </summary>
		public override void onDestroy()
		{
			base.onDestroy();
			if(m_label_name != null)
			{
				m_layout_manager.removeWindow(m_label_name);
				m_label_name = null;
			}
			if(m_selected_frame != null)
			{
				m_layout_manager.removeWindow(m_selected_frame);
				m_selected_frame = null;
			}
		}
		
		public override void createChildren()
		{
			base.createChildren();
			
			m_selected_frame = new UGUI_RelativeLayout(){width = 0, height = 0, x = 0, y = 0, visible = false};
			m_layout_manager.getTooltips().addChild(m_selected_frame);
			m_selected_frame.addDisplayElement(new UGUI_DisplayElementRectangle(){m_visible = true}, false);
			
			m_label_name = new UGUI_Label(){
				text = string.Empty,
				width_mode = UGUI_Component.ESizeMode.eWrap,
				height_mode = UGUI_Component.ESizeMode.eWrap,
				visible = false
			};
			GUIStyles.applyTextStyleToLabel(m_label_name, new GUIStyles.FontAttribs(GUIStyles.arialblack_16, GUIStyles.font_color_white_outline_dark));
			m_layout_manager.getTooltips().addChild(m_label_name);
			m_layout_manager.getTooltips().addRule(m_label_name, new UGUI_RelativeLayout.RuleDescription(){
				h_rule = UGUI_Component.EPositioning.eCenter, h_param = 0,
				v_rule = UGUI_Component.EPositioning.eCenter, v_param = 0
			});
			
			// The per-frame handler keeps the frame and label following the target window as it
			// moves or resizes.
			addEventListener(UGUI_Event.EType.eEnterFrame, new UGUI_OnEvent(onUpdateFrame));
		}
		
		private void onUpdateFrame(UGUI_Event ugui_event)
		{
			UGUI_Component window = m_current_window;
			if(window != null)
			{
				// The window origin (0,0) converted to desktop coordinates gives the frame's
				// top-left corner. Width and height come from the window's own rectangle.
				Vector2 desktop_pos = window.transformWindowToDesktop(new Vector2(0, 0));
				m_selected_frame.x = desktop_pos.x;
				m_selected_frame.y = desktop_pos.y;
				m_selected_frame.width = window.rectangle.width;
				m_selected_frame.height = window.rectangle.height;
				m_selected_frame.visible = true;
				
				string label_text = string.Empty;
				if(string.IsNullOrEmpty(window.m_name))
				{
					label_text = "NoName";
				}
				else
				{
					label_text = window.m_name;
				}
				label_text = label_text + " rect " + window.rectangle.ToString();
				m_label_name.text = label_text;
				m_label_name.visible = true;
			}
			else
			{
				m_selected_frame.visible = false;
				m_label_name.text = string.Empty;
				m_label_name.visible = false;
			}
		}
	}
}
