/*
 * Applies the font name, size and style from a GUIFontShapeComponent to the entity's UGUI
 * component, for entities that also carry a GUIComponent. Entities are updated when they first
 * match. They are updated again whenever either component reports an update newer than the
 * system's last update tick.
 */
using System;
using System.Collections.Generic;
using EntitySystem;
using Component = EntitySystem.Component;

using UnityEngine;
using UGUI;
using SimpleGraphics;
using System.Xml.Serialization;

using FontStyle = UnityEngine.FontStyle;

namespace GUIEditor
{
	/// <summary>
	/// Font settings read by GUIFontShapeSystem. The bold and italic flags combine into a single
	/// FontStyle.
	/// </summary>
	public class GUIFontShapeComponent : Component
	{
		public string font;
		public int size;
		public bool bold = false;
		public bool italic = false;
	}
	
	public class GUIFontShapeSystem : EntitySystemBase
	{
		public GUIFontShapeSystem() : base(new Aspect(new Type[]{typeof(GUIComponent), typeof(GUIFontShapeComponent)}))
		{
		}
		
		protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed) 
		{
			foreach(Entity e in added)
			{
				setFontShape(e);
			}
			foreach(Entity e in changed)
			{
				if(e.getComponent<GUIFontShapeComponent>().lastUpdate() > m_last_update_tick || e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick)
				{
					setFontShape(e);
				}
			}
		}

		void setFontShape(Entity e)
		{
      try
			{
			  GUIComponent gui_component = e.getComponent<GUIComponent>();
			  GUIFontShapeComponent shape = e.getComponent<GUIFontShapeComponent>();

			  if (gui_component.component != null)
			  {
			    gui_component.component.font_name = shape.font;
			    gui_component.component.font_size = shape.size;


			    // The two flags map to four styles: both give BoldAndItalic, bold alone gives
			    // Bold, italic alone gives Italic, and neither gives Normal.
			    if (shape.bold)
			    {
			      if (shape.italic)    gui_component.component.font_style = FontStyle.BoldAndItalic;
			      else    gui_component.component.font_style = FontStyle.Bold;
			    }
			    else if (shape.italic)    gui_component.component.font_style = FontStyle.Italic;
			    else    gui_component.component.font_style = FontStyle.Normal;
			  }
			}
			catch(Exception)
			{}
		}
	}
}
