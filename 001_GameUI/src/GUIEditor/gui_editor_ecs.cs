/*
 * Entity systems that turn component data on editor entities into live UGUI controls and keep them
 * set up. GUIBaseClassSystem builds a UGUI_Component by reflection from a class name and attaches
 * it as a GUIComponent. BoxLayoutSystem copies gap and auto-layout settings onto HBox or VBox
 * controls, and BoxLayoutWeightsSystem registers each child's weight with its parent box. Each
 * updateAll handles added entities, then removed ones, then changed ones. A changed entity is
 * redone by removing and re-adding it, but only when one of its watched components was updated
 * after m_last_update_tick.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using EntitySystem;
using Component = EntitySystem.Component;
using UGUI;
using BasicTypes;

namespace GUIEditor
{

	public class GUIBoxLayoutComponent : Component
	{
		public float gaps=0.0f;
		public UGUI_Component.EPositioning auto = UGUI_Component.EPositioning.eCenter;
	}

	public class BoxLayoutSystem : EntitySystemBase
	{
		public BoxLayoutSystem ()
			:base(new Aspect(new Type[]{typeof(GUIComponent),typeof(GUIBoxLayoutComponent)}))
		{
		}
		protected override void updateAll (SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
		{
			foreach(var e in added)
			{
				addEntity(e);
			}
			foreach(var e in removed)
			{
				removeEntity(e);
			}
			foreach(var e in changed)
			{
				// Reapplies only if a watched component changed since the last tick; re-adding
				// overwrites the box settings with the current component values.
				if(e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick
				   || e.getComponent<GUIBoxLayoutComponent>().lastUpdate() > m_last_update_tick)
				{                    
					removeEntity(e);
					addEntity(e);
				}
			}
		}
		private void addEntity(Entity e)
		{
			var parent = e.getComponent<GUIComponent>();
			// The control is still null until GUIBaseClassSystem has created it, so there is
			// nothing to configure yet.
			if(parent.component == null)
			{
				return;
			}
			GUIBoxLayoutComponent box_layout = e.getComponent<GUIBoxLayoutComponent>();
			// Only horizontal and vertical boxes take these settings; any other control type is
			// left untouched.
			if(parent.component is UGUI_HBox)
			{
				var hbox = parent.component as UGUI_HBox;
				hbox.gaps = box_layout.gaps;
				hbox.auto_layout = box_layout.auto;
			}
			else if(parent.component is UGUI_VBox)
			{
				var vbox = parent.component as UGUI_VBox;
				vbox.gaps = box_layout.gaps;
				vbox.auto_layout = box_layout.auto;
			}
		}
		private void removeEntity(Entity e)
		{
		}
	}


	public class GUIBoxLayoutWeightComponent : Component
	{
		public int weight;
	}

	public class BoxLayoutWeightsSystem : EntitySystemBase
	{
		/// <summary>
		/// Keyed by entity id, this stores the exact box and control passed to addWeight, so
		/// removeWeight later gets the same pair even if the entity's components have since
		/// changed.
		/// </summary>
		SortedDictionary<int,Pair<UGUI_Box,UGUI_Component> > m_relations=new SortedDictionary<int, Pair<UGUI_Box, UGUI_Component> >();
		public BoxLayoutWeightsSystem()
			:base(new Aspect(new Type[]{typeof(GUIComponent),typeof(GUIParentWindowComponent),typeof(GUIBoxLayoutWeightComponent)}))
		{
		}
		protected override void updateAll (SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
		{
			foreach(var e in added)
			{
				addEntity(e);
			}
			foreach(var e in removed)
			{
				removeEntity(e);
			}
			foreach(var e in changed)
			{
				if(e.getComponent<GUIComponent>().lastUpdate() > m_last_update_tick
				   || e.getComponent<GUIParentWindowComponent>().lastUpdate() > m_last_update_tick
				   || e.getComponent<GUIBoxLayoutWeightComponent>().lastUpdate() > m_last_update_tick)
				{
					// Removing first is required because m_relations.Add throws if the entity id
					// is already present.
					removeEntity(e);
					addEntity(e);
				}
			}
		}
		private void addEntity(Entity e)
		{
			var parent = e.getComponent<GUIParentWindowComponent>();
			var control = e.getComponent<GUIComponent>();
			var parent_box = parent.parent as UGUI_Box;
			// If the parent is not a box, no weight is added and no relation is recorded, so a
			// later removeEntity returns early.
			if(parent_box == null)
			{
				return;
			}
			GUIBoxLayoutWeightComponent weight = e.getComponent<GUIBoxLayoutWeightComponent>();
			parent_box.addWeight(control.component,weight.weight);
			m_relations.Add(e.getId(),new Pair<UGUI_Box, UGUI_Component>(parent_box, control.component));				
		}
		private void removeEntity(Entity e)
		{
			if(!m_relations.ContainsKey(e.getId()))
			{
				return;
			}
			m_relations[e.getId()].first.removeWeight(m_relations[e.getId()].second);
			m_relations.Remove(e.getId());
		}
	}



	public class GUIBaseClassComponent : Component
	{
		public string base_class_name=string.Empty;
	}
	public class GUIComponent : Component
	{
		public UGUI_Component component=null;
	}
	public class GUICustomClassNameComponent : Component
	{
		public string assembly_name="GameUI";
		public string custom_class_name=null;
	}
	public class GUIMemberIdentifier : Component
	{
		public string identifier=null;
	}
	public class GUIEventHandler : Component
	{
		public UGUI_Event.EType event_type=UGUI_Event.EType.eClick;
		public string method_name=null;
	}



	public class GUIBaseClassSystem : EntitySystemBase
	{
		/// <summary>
		/// Index into m_world.m_entities of the entity that currently carries the GUIHighlighted
		/// marker.
		/// </summary>
		public int m_which_highlighted=0;
		Entity m_current_highlighted=null;
		/// <summary>
		/// Each pair gives a prefix and a suffix that createInstance puts around a type name before
		/// calling Type.GetType.
		/// </summary>
		Pair<string,string>[] m_assemblies;
		public GUIBaseClassSystem(Pair<string,string>[] assemblies)
			:base(new Aspect(new Type[]{typeof(GUIBaseClassComponent)}))
		{
			m_assemblies = assemblies;
		}
		SortedDictionary<int,UGUI_Component> m_boxes=new SortedDictionary<int,UGUI_Component>();
		protected override void updateAll (SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
		{
			if(UnityEngine.Input.GetKeyDown(KeyCode.Tab))
			{
				//unhighlight the old
				if(m_current_highlighted != null)
				{
					if(!m_current_highlighted.isDisposed())
					{
						m_current_highlighted.safeRemoveComponent<GUIHighlighted>();
					}
					m_current_highlighted = null;
				}
				// Advances with wrap-around until a live entity is found or the start index comes
				// back. For example, with Length 3 and old = 1 it tries 2, then 0, then stops at
				// 1, so the starting entity is never re-picked.
				int old=m_which_highlighted;
				do
				{
					m_which_highlighted++;
					if(m_which_highlighted >= m_world.m_entities.Length)
					{
						m_which_highlighted = 0;
					}
					if(m_which_highlighted == old)
					{
						break;
					}
					m_current_highlighted = m_world.m_entities[m_which_highlighted];
					if(m_current_highlighted != null && !m_current_highlighted.isDisposed())
					{
						m_current_highlighted.addComponent<GUIHighlighted>(new GUIHighlighted());
						break;
					}

				}while(true);
			}
			foreach(var e in added)
			{
				tryCreate(e);
			}			
			foreach(var e in removed)
			{
				tryRemove(e);
			}
			foreach(var e in changed)
			{
				if(e.getComponent<GUIBaseClassComponent>().lastUpdate() > m_last_update_tick)
				{   
					Debug.Log("setting base class");
					tryRemove(e);
					tryCreate(e);
				}
			}
        }
		void tryCreate(Entity e)
		{
			var base_class = e.getComponent<GUIBaseClassComponent>();
			UGUI_Component box=null;
			if(string.IsNullOrEmpty(base_class.base_class_name))
			{
				return;
			}
			// A failed lookup or cast is only logged, and the entity is left without a
			// GUIComponent.
			try
			{
				box = createInstance(base_class.base_class_name);
			}
			catch (Exception excpt)
			{
				Debug.Log("Couldn't create instance " + excpt.ToString());
			}
			if(box == null)
			{
				return;
			}
			if(box is UGUI_DropDownList)
			{
				(box as UGUI_DropDownList).addEnum(0,"TEStowy");
				(box as UGUI_DropDownList).enum_value = 0;
			}
			// The name comes from the entity id, so entity 7 gets "Entity_7".
			box.m_name="Entity_"+e.getId();
			GUIComponent gui = new GUIComponent()
			{
				component = box
			};
			e.addComponent<GUIComponent>(gui);
			// Records which entities this system created controls for; tryRemove ignores all
			// others. A duplicate id would throw, which is why the changed path removes first.
			m_boxes.Add(e.getId(),box);
		}
		void tryRemove(Entity e)
		{
			if(!m_boxes.ContainsKey(e.getId()))
			{
				return;
			}
			// A disposed entity can't have components removed, but its bookkeeping entry is still
			// dropped below.
			if(!e.isDisposed())
			{
				e.removeComponent<GUIComponent>();
			}
			if(m_boxes.ContainsKey(e.getId()))
			{
				m_boxes.Remove(e.getId());
			}
		}
		UGUI_Component createInstance(string type_name)
		{
			object instance=null;
			for(int i=0;i<m_assemblies.Length;++i)
			{
				// With a prefix "A.", the name "Box" and a suffix ", B", this looks up "A.Box, B".
				// The first pair that resolves wins, and Activator needs a parameterless
				// constructor.
				var t = Type.GetType(m_assemblies[i].first+type_name+m_assemblies[i].second);
				if(t != null)
				{
					instance = Activator.CreateInstance(t);
					return (UGUI_Component)instance;
				}
			}
			
			// Reached when no pair resolves; tryCreate catches this and logs it.
			throw new Exception("cannot instantiate object of type: "+type_name);		
		}
	}

}
