/*
 * Copies the four padding values of a GUIPaddingComponent onto the entity's UGUI component. This
 * happens when the entity first matches, and again when either its padding or its GUIComponent was
 * updated after the system's last tick.
 */
using System;
using System.Collections.Generic;
using EntitySystem;
using Component = EntitySystem.Component;

using UnityEngine;
using UGUI;
using SimpleGraphics;
using System.Xml.Serialization;

namespace GUIEditor
{
	/// <summary>
	/// Padding for each side, passed unchanged to the UGUI component's padding fields.
	/// </summary>
	public class GUIPaddingComponent : Component
	{
		public float left = 0;
		public float right = 0;
		public float top = 0;
		public float bottom = 0;
	}
	
	class GUIPaddingSystem : EntitySystemBase
	{
		public GUIPaddingSystem() : base(new Aspect(new Type[]{typeof(GUIComponent), typeof(GUIPaddingComponent)}))
		{
		}
		
		protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed) 
		{
			foreach(Entity e in added)
			{
				setPadding(e);
			}
			foreach(Entity e in changed)
			{
				if(e.getComponent<GUIPaddingComponent>().lastUpdate() > m_last_update_tick || e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick)
				{
					setPadding(e);
				}
			}
		}
		void setPadding(Entity e)
		{
			GUIComponent gui_component = e.getComponent<GUIComponent>();
			GUIPaddingComponent padding = e.getComponent<GUIPaddingComponent>();
			
			gui_component.component.padding_left = padding.left;
			gui_component.component.padding_right = padding.right;
			gui_component.component.padding_top = padding.top;
			gui_component.component.padding_bottom = padding.bottom;
		}
	}
}
