/*
 * Attaches each entity's UGUI component as a child of the UGUI component of the entity named by
 * its GUIParentComponent. Every attachment is kept in m_relations as a child-parent pair by entity
 * id so it can be detached later, and the child gets a GUIParentWindowComponent holding the parent
 * window. If the parent is not yet connected to a layout manager, the child is queued in
 * m_postponed and retried after each batch of additions. Disabling the system detaches everything,
 * and re-enabling re-adds all matching entities on the next update.
 */
using System;
using System.Collections.Generic;
using EntitySystem;
using Component = EntitySystem.Component;

using UnityEngine;
using UGUI;
using SimpleGraphics;
using System.Xml.Serialization;
using BasicTypes;
using System.Text;

namespace GUIEditor
{
	public class GUIParentComponent : Component
	{
		/// <summary>
		/// Entity id of the parent. The added field is set while the child is attached and cleared
		/// when it is detached.
		/// </summary>
		public int parent_entity_id = 0;
		//fields used internally only:
		public bool added = false;
	}
	
	public class GUIParentWindowComponent : Component
	{
		public UGUI_Component parent = null;
	}
	
	public class GUIParentSystem : EntitySystemBase
	{
		/// <summary>
		/// Set when the system is re-enabled. The next updateAll re-adds every matching entity and
		/// skips that call's added, removed and changed lists.
		/// </summary>
		private bool m_add_all = false;
		private bool m_enabled = true;
		private SortedDictionary<int, Pair<UGUI_Component, UGUI_Component>> m_relations = new SortedDictionary<int, Pair<UGUI_Component, UGUI_Component>>(); //first - child, second - parent
		/// <summary>
		/// Children whose parent window had no layout manager when they were added. They are
		/// already recorded in m_relations.
		/// </summary>
		private List<Entity> m_postponed = new List<Entity>();
		
		public GUIParentSystem() : base(new Aspect(new Type[]{typeof(GUIComponent), typeof(GUIParentComponent)}))
		{
		}
		
		public bool enabled
		{
			get
			{
				return m_enabled;
			}
			set
			{
				if(m_enabled == value)
				{
					return;
				}
				m_enabled = value;
				
				if(m_enabled)
					m_add_all = true;
				else
					clear();
			}
		}
		
		protected override void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed) 
		{
			if(!m_enabled)
				return;
				
			if(m_add_all)
			{
				foreach(KeyValuePair<int, Entity> kvp in entities)
				{
					add(kvp.Value);
				}
				m_add_all = false;
				return;
			}

			foreach(Entity e in added)
			{
				add(e);
			}
			resolvePostponed();
			
			foreach(Entity e in removed)
			{
				remove(e);
			}
			foreach(Entity e in changed)
			{
				// Only a change to GUIParentComponent triggers reparenting. Running remove before
				// add detaches the child from its old parent before it is attached to the new one.
				if(e.getComponent<GUIParentComponent>().lastUpdate() > m_last_update_tick)
				{
					remove(e);
					add(e);
				}
			}
		}
		
		void add(Entity e)
		{
			GUIParentComponent parent = e.getComponent<GUIParentComponent>();
			GUIComponent gui_component = e.getComponent<GUIComponent>();
			
			Entity parent_entity = m_world.getEntityById(parent.parent_entity_id);
			// A missing parent entity, or a parent without a GUIComponent, leaves the child
			// unattached and unrecorded. It is not retried until its GUIParentComponent changes
			// again.
			if(parent_entity == null)
			{
				return;
			}
			GUIComponent parent_gui_component = parent_entity.getComponent<GUIComponent>();
			if(parent_gui_component == null)
			{
				return;
			}
			parent.added = true;
			if(e.getComponent<GUIParentWindowComponent>() != null)
			{
				Debug.LogWarning("This entity shouldn't have parent component, but it does!");
			}
			e.addComponent<GUIParentWindowComponent>(new GUIParentWindowComponent(){parent = parent_gui_component.component});
			
			parent.valueUpdated();
			
			if(parent_gui_component.component.m_layout_manager != null)
			{
				parent_gui_component.component.addChild(gui_component.component);
			}
			else
			{
				//postpone
				m_postponed.Add(e);
			}
			
			// Recorded even when the attachment is postponed, so remove can detach the child
			// either way.
			m_relations.Add(e.getId(), new Pair<UGUI_Component, UGUI_Component>(gui_component.component, parent_gui_component.component));
		}
		
		private void resolvePostponed()
		{

			List<Entity> hard_postponed = new List<Entity>();
			// Passes repeat while each one shrinks the queue. The loop ends when the queue is
			// empty, or when a pass leaves it the same size; in that case the stuck ids are logged
			// and kept for the next call.
			while(true)
			{
				for(int i = 0; i < m_postponed.Count; ++i)
				{
					Entity e = m_postponed[i];
					GUIParentComponent parent = e.getComponent<GUIParentComponent>();
					if(parent == null)
					{
						Debug.LogWarning("Parent is null for entity " + e.getId().ToString() + ", probably the parent component was removed");
						hard_postponed.Add(e);
						continue;
					}
					GUIComponent gui_component = e.getComponent<GUIComponent>();
					Entity parent_entity = m_world.getEntityById(parent.parent_entity_id);
					// A parent entity that no longer exists leaves the child queued.
					if(parent_entity == null)
					{
						Debug.LogWarning("Parent entity is null for entity " + e.getId().ToString() + ", probably the parent entity was removed");
						hard_postponed.Add(e);
						continue;
					}
					GUIComponent parent_gui_component = parent_entity.getComponent<GUIComponent>();
					if(parent_gui_component == null)
					{
						Debug.LogWarning("GUIComponent is null for parent of entity " + e.getId().ToString() + ", probably the parent's parent component was removed");
						hard_postponed.Add(e);
						continue;
					}
					if(parent_gui_component.component.m_layout_manager != null)
					{
						parent_gui_component.component.addChild(gui_component.component);
					}
					else
					{
						hard_postponed.Add(e);
					}
				}
				if(hard_postponed.Count == 0)
				{
					m_postponed.Clear();
					return;
				}
				if(hard_postponed.Count == m_postponed.Count)
				{
					StringBuilder error_string = new StringBuilder("Cannot resolve GUIParentSystem.postponed, which probably means that the following entities have missing parents:");
					foreach(Entity e in hard_postponed)
					{
						error_string.Append(" ");
						error_string.Append(e.getId().ToString());
					}
					Debug.LogWarning(error_string.ToString());
					return;
				}
				m_postponed.Clear();
				m_postponed.AddRange(hard_postponed);
				hard_postponed.Clear();
			}
		}
		
		void remove(Entity e)
		{
			if(!e.isDisposed())
			{
				if(e.getComponent<GUIParentComponent>() != null)
				{
					GUIParentComponent parent = e.getComponent<GUIParentComponent>();
					parent.added = false;
					parent.valueUpdated();
					e.safeRemoveComponent<GUIParentWindowComponent>();
				}
			}
			// Dropping the entity from the queue first keeps resolvePostponed from attaching it
			// later.
			m_postponed.Remove(e);
			if(!m_relations.ContainsKey(e.getId()))
			{
				return;
			}
			
			Pair<UGUI_Component, UGUI_Component> pair = m_relations[e.getId()];
			pair.second.detachChild(pair.first);
			m_relations.Remove(e.getId());
		}
		
		/// <summary>
		/// Unlike remove, clear leaves m_postponed untouched and only resets the components of
		/// entities still in this system's set.
		/// </summary>
		public void clear()
		{
			foreach(KeyValuePair<int, Pair<UGUI_Component, UGUI_Component>> kvp in m_relations)
			{
				if(m_entities.ContainsKey(kvp.Key))
				{
					Entity e = m_entities[kvp.Key];
					if(!e.isDisposed())
					{
						if(e.getComponent<GUIParentComponent>() != null)
						{
							GUIParentComponent parent = e.getComponent<GUIParentComponent>();
							parent.added = false;
							parent.valueUpdated();
							e.safeRemoveComponent<GUIParentWindowComponent>();
						}
					}
				}
				kvp.Value.second.detachChild(kvp.Value.first);
			}
			m_relations.Clear();
		}
		/// <summary>
		/// Detaches every recorded child without touching any entity components.
		/// </summary>
		public override void dispose()
		{
			foreach(KeyValuePair<int, Pair<UGUI_Component, UGUI_Component>> kvp in m_relations)
			{
				kvp.Value.second.detachChild(kvp.Value.first);
			}
			m_relations.Clear();
		}
	}
}
