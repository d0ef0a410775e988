/*
 * Moves each entity's UGUI component to the x and y of its GUIPositionComponent. This happens when
 * the entity first matches and whenever either component was updated after the last tick. It also
 * copies show_box onto the UGUI component by reflection, so only component types with a public
 * show_box field are affected.
 */
using System;
using System.Collections.Generic;
using EntitySystem;
using Component = EntitySystem.Component;

using UnityEngine;
using UGUI;
using SimpleGraphics;
using System.Xml.Serialization;
using System.Reflection;

namespace GUIEditor
{
	public class GUIPositionComponent : Component
	{
		public float x = 100;
		public float y = 100;
		public bool true_show_box = false;
		public bool show_box = true;
	}
	
	public class GUIPositionSystem : EntitySystemBase
	{
		public GUIPositionSystem() : base(new Aspect(new Type[]{typeof(GUIComponent), typeof(GUIPositionComponent)}))
		{
		}
		
		protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed) 
		{
			foreach(Entity e in added)
			{
				setPosition(e);
			}
			foreach(Entity e in changed)
			{
				if(e.getComponent<GUIPositionComponent>().lastUpdate() > m_last_update_tick || e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick)
				{
					setPosition(e);
				}
			}
		}
		
		void setPosition(Entity e)
		{
			GUIComponent gui_component = e.getComponent<GUIComponent>();
			GUIPositionComponent position = e.getComponent<GUIPositionComponent>();
			gui_component.component.x = position.x;
			gui_component.component.y = position.y;
			try
			{
    			// Reflection failures, such as a show_box field of a different type, are logged
    			// instead of thrown. By this point x and y are already set.
    			FieldInfo box = gui_component.component.GetType().GetField("show_box");
    			if(box != null)
    			{
    				box.SetValue(gui_component.component, position.show_box);
    			}
			}
			catch(Exception exception)
			{
				Debug.Log("Couldn't set show_box " + exception.ToString());
			}
		}
	}
	
}
