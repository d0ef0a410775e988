/*
 * Stores each entity's components in arrays indexed first by the type index from the world's
 * mapper and then by entity id. The array for a type is created on the first add and grown by
 * doubling. Lookups give null for a type never added, an id beyond the array, or an empty slot.
 * Adding a component of a type already present replaces it.
 */
using System;

namespace EntitySystem
{
	/// <summary>
	/// Component manager - stores components and provide cact retrieval of them
	/// </summary>
	public class ComponentManager
	{
		EntityWorld m_world;

		/// <summary>
		/// Type indices must be below 128, matching the signature limit; higher indices fail with
		/// IndexOutOfRangeException.
		/// </summary>
		const int MAX_TYPES = 128;

		Component[][] m_components_by_type;

		internal ComponentManager(EntityWorld world)
		{
			m_world = world;
			//pre-fill array
			m_components_by_type = new Component[MAX_TYPES][];
			for (int i = 0; i < MAX_TYPES; i++)
			{
				m_components_by_type[i] = null;
			}
		}

		internal void dispose()
		{

		}

		/// <summary>
		/// The first use allocates twice the needed size, so entity id 5 needs 6 slots and gets 12.
		/// Later growth doubles until the array is big enough: 12 slots with a need of 30 become
		/// 24, then 48.
		/// </summary>
		void assureComponentArraySize(int component_index, int size)
		{
			if (m_components_by_type[component_index] == null)
			{
				//prepare some extra space
				m_components_by_type[component_index] = new Component[size * 2];
			}
			else
			{
				if (m_components_by_type[component_index].Length < size)
				{
					//resize
					int new_size = m_components_by_type[component_index].Length * 2;
					while (new_size < size)
					{
						new_size *= 2;
					}
					Array.Resize<Component>(ref m_components_by_type[component_index], new_size);
				}
			}
		}

		internal void addComponent(Entity e, Component component)
		{
			var component_index = m_world.m_mapper.getTypeIndex(component);
			addComponent(e, component, component_index);

		}

		internal void removeComponent<T>(Entity e) where T : Component
		{
			var component_index = m_world.m_mapper.getTypeIndex(typeof(T));
			removeComponent(e, component_index);
		}


		internal void removeComponentByIndex(Entity e, int component_index)
		{
			removeComponent(e, component_index);
		}


		internal void addComponent(Entity e, Component component, int component_index)
		{
			var entity_id = e.getId();
			assureComponentArraySize(component_index, entity_id + 1);
			m_components_by_type[component_index][entity_id] = component;
		}

		/// <summary>
		/// Expects an array for this type that already reaches the entity's id, which holds after
		/// addComponent for that entity.
		/// </summary>
		internal void removeComponent(Entity e, int component_index)
		{
			var entity_id = e.getId();
			m_components_by_type[component_index][entity_id] = null;
		}

		internal C getComponent<C>(Entity e, int component_index) where C : Component
		{
			if (m_components_by_type[component_index] == null)
			{
				return null;
			}
			if (m_components_by_type[component_index].Length <= e.getId())
			{
				return null;
			}
			// The cast throws when the stored component is not a C; an empty slot returns null.
			return (C)m_components_by_type[component_index][e.getId()];
		}

		internal C getComponent<C>(Entity e) where C : Component
		{
			var component_index = m_world.m_mapper.getTypeIndex(typeof(C));
			return getComponent<C>(e, component_index);
		}

		internal Component getComponent(Entity e, int component_index)
		{
			if (m_components_by_type[component_index] == null)
			{
				return null;
			}
			if (m_components_by_type[component_index].Length <= e.getId())
			{
				return null;
			}
			return m_components_by_type[component_index][e.getId()];
		}

	}

}
