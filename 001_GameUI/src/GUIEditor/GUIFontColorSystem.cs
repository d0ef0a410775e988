/*
 * Copies the font color, shadow and outline settings from a GUIFontColorComponent onto the label
 * of each entity that also has a GUIComponent. An entity is styled as soon as it matches. A
 * changed entity is restyled only when either component was updated after the system's last update
 * tick.
 */
using System;
using System.Collections.Generic;
using EntitySystem;

using UnityEngine;
using UGUI;
using SimpleGraphics;
using System.Xml.Serialization;

namespace GUIEditor
{
	public class GUIFontColorSystem : EntitySystemBase
	{
		public GUIFontColorSystem() : base(new Aspect(new Type[]{typeof(GUIComponent), typeof(GUIFontColorComponent)}))
		{
		}
		
		protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed) 
		{
			foreach(Entity e in added)
			{
				setFontColor(e);
			}
			foreach(Entity e in changed)
			{
				// Changes that touch neither component since m_last_update_tick are skipped.
				if(e.getComponent<GUIFontColorComponent>().lastUpdate() > m_last_update_tick || e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick)
				{
					setFontColor(e);
				}
			}
		}
		
		
		private void setFontColor(Entity e)
		{
			try
			{
				GUIComponent gui = e.getComponent<GUIComponent>();
				GUIFontColorComponent color = e.getComponent<GUIFontColorComponent>();
				
		        // Components that are not labels are left as they are. Any exception is logged
		        // rather than thrown, so one bad entity does not stop the loops in updateAll.
		        UGUI_Label label = gui.component as UGUI_Label;
		        if(label != null)
				{
					label.content_color = color.color;
					label.show_text_shadow = color.shadow;
					label.shadow_color = color.shadow_color;
					label.shadow_offset = color.shadow_offset;
					label.show_text_outline = color.outline;
				}
			}
			catch(Exception exception)
			{
				Debug.Log("setFontColor: " + exception.ToString());
			}
		}
	}
}
