/*
 * An entity handle holding an id, its world, and a signature of attached component types; the
 * components themselves live in the world's storage. Each public accessor first calls the world's
 * validate hook for the operation with the current system, then reaches the storage through the
 * world. After dispose the world reference is null, so the component accessors return null or do
 * nothing.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace EntitySystem
{
	/// <summary>
	/// Main object in Entity System
	/// </summary>
	public class Entity
	{

		internal EntityWorld m_world;
		private ComponentSignature m_signature;
		private int m_entity_id;
		/// <summary>
		/// Tick of the last change to any of this entity's component values, starting at the world
		/// tick when the entity was created.
		/// </summary>
		int m_last_change_tick;

		internal Entity(EntityWorld parent, int entity_id)
		{
			m_world = parent;
			m_last_change_tick = m_world.current_tick;
			m_entity_id = entity_id;
			m_signature = new ComponentSignature(m_world.m_mapper);
		}

		public EntityWorld entity_world
		{
			get
			{
				return m_world;
			}
		}


		public int getId()
		{
			return m_entity_id;
		}

		internal void dispose()
		{
			m_world = null;
			m_signature = null;
		}

		public void destroy()
		{
			m_world.removeEntity(this);
		}

		public void addMessage(Message msg)
		{
			m_world.addMessage(msg, this);
		}

		public T getComponent<T>() where T : Component
		{
			if (m_world == null)
			{
				return null;
			}
			m_world.validateGetComponent<T>(this, m_world.m_current_system);
			return m_world.getComponent<T>(this);

		}

		public T evaluateComponent<T>() where T : Component, new()
		{
			if (m_world == null)
			{
				return null;
			}
			m_world.validateEvaluateComponent<T>(this, m_world.m_current_system);
			return m_world.evaluateComponent<T>(this);
		}

		public List<Component> getComponents()
		{
			var num_comps = m_world.m_mapper.component_count;
			List<Component> ret = new List<Component>();
			// Scans every type index the mapper has seen, so the result is in type-index order and
			// skips types this entity lacks.
			for (int i = 0; i < num_comps; i++)
			{
				var c = m_world.getComponent<Component>(this, i);
				if (c != null)
				{
					ret.Add(c);
				}
			}
			return ret;
		}

		public SortedDictionary<int, Component> getSortedComponents()
		{
			var num_comps = m_world.m_mapper.component_count;
			SortedDictionary<int, Component> ret = new SortedDictionary<int, Component>();
			for (int i = 0; i < num_comps; i++)
			{
				var c = m_world.getComponent<Component>(this, i);
				if (c != null)
				{
					ret.Add(i, c);
				}
			}
			return ret;
		}

		public void addComponent<T>(T component) where T : Component
		{
			// A null component or a disposed entity is ignored without validation. The component
			// is indexed by its runtime type rather than T, so a derived component is stored and
			// signed under its own type.
			if (component == null || m_world == null)
			{
				return;
			}
			m_world.validateAddComponent(component, this, m_world.m_current_system);
			// Registration comes before the world is told, so the component already knows its
			// entity and tick when systems see it.
			component.registerComponent(m_world.current_tick, this);

			var component_index = m_world.m_mapper.getTypeIndex(component.GetType());
			m_signature.addComponent(component_index);
			m_world.entityComponentAdded<T>(this, component_index, component);
		}

		public void safeRemoveComponent<T>() where T : Component
		{
			if (m_world == null)
			{
				return;
			}
			m_world.validateRemoveComponent<T>(this, m_world.m_current_system);
			// Checking first keeps removeComponent from calling unregisterComponent on a missing
			// component.
			if (getComponent<T>() != null)
			{
				removeComponent<T>();
			}
		}

		public void removeComponent<T>() where T : Component
		{
			if (m_world == null)
			{
				return;
			}
			m_world.validateRemoveComponent<T>(this, m_world.m_current_system);
			int component_index = m_world.m_mapper.getTypeIndex(typeof(T));
			// The signature bit is cleared and the component detached before the world drops it
			// from storage.
			m_signature.removeComponent(component_index);
			m_world.getComponent<T>(this, component_index).unregisterComponent();
			m_world.entityComponentRemoved<T>(this, component_index);
		}

		//this one is used in special cases, otherwise it can create potential problem with entity_removed messages which can loses
		//their components
		public void removeComponentByIndex(int component_index)
		{
			if (m_world == null)
			{
				return;
			}
			// Skips the validateRemoveComponent hook that removeComponent<T> calls.
			m_signature.removeComponent(component_index);
			m_world.getComponent<Component>(this, component_index).unregisterComponent();
			m_world.entityComponentRemoved<Component>(this, component_index);
		}

		public Component getComponentByIndex(int component_index)
		{
			if (m_world == null)
			{
				return null;
			}
			return m_world.getComponent<Component>(this, component_index);
		}

		internal void clear()
		{
			m_signature.clear();
		}

		internal void changedValue()
		{
			//this method is propagate status for entity that the entity has been changed
			//so notify systems, and increase our uptdate statistics
			m_last_change_tick = m_world.current_tick;
			m_world.entityValueChanged(this);
		}

		internal ComponentSignature signature
		{
			get
			{
				return m_signature;
			}
		}

		internal int getCurrentTick()
		{
			return m_world.current_tick;
		}

		public bool isDisposed()
		{
			// True once dispose has cleared the world reference.
			return m_world == null;
		}

		public int lastUpdate()
		{
			return m_last_change_tick;
		}
	}
}
