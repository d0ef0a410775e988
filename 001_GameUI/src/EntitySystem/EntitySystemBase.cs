using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MemoryProfiler;

namespace EntitySystem
{
    /// <summary>
    /// Base type for systems that process Entity.
    /// </summary>
    public abstract class EntitySystemBase : SystemBase
    {
        #region variables
        /// <summary>
        /// Decides which entities this system tracks; matched against each entity's signature.
        /// </summary>
        Aspect m_aspect;

        protected int m_last_update_tick = -1;
        protected int m_current_update_tick = -1;

        /// <summary>
        /// Sorted by entity id
        /// </summary>
        protected SortedList<int, Entity> m_entities;

        /// <summary>
        /// Pending change per entity id: 0 removed, 1 added, 2 changed; the latest call overwrites
        /// earlier ones.
        /// </summary>
        SortedDictionary<int, short> m_entity_changes;

        List<Entity> m_removed;
        List<Entity> m_added;
        List<Entity> m_changed;

        /// <summary>
        /// Guards against signature changes reaching the system while its own update runs.
        /// </summary>
        bool m_inside_update;
        #endregion

        #region methods
        public EntitySystemBase(Aspect aspect)
        {
            m_aspect = aspect;
        }

        internal override void registerWorld(EntityWorld parent)
        {
            base.registerWorld(parent);
            m_aspect.registerWorld(m_world);
            m_entities = new SortedList<int, Entity>();
            m_entity_changes = new SortedDictionary<int, short>();
            m_removed = new List<Entity>();
            m_changed = new List<Entity>();
            m_added = new List<Entity>();
            onRegistered();
        }

        internal override void unregisterWorld()
        {
            m_entities.Clear();
            m_aspect.unregisterWorld();
            m_entities = null;
            m_entity_changes = null;
            m_removed = null;
            m_changed = null;
            m_added = null;
            base.unregisterWorld();
        }

        void addEntity(Entity new_entity)
        {
            m_entities.Add(new_entity.getId(), new_entity);
        }

        void removeEntity(Entity entity)
        {
            m_entities.Remove(entity.getId());
        }

        bool checkEntity(Entity entity)
        {
            if (m_aspect.checkSignature(entity.signature))
                return true;
            return false;
        }

        /// <summary>
        /// Invoked if entity doesn't contain component necessary for this system,
        /// but also if entity was marked for removal
        /// </summary>
        /// <param name="entity"></param>
        /// <returns>True if entity was added to be removed. False if entity was deleted from data and in next data update 'removed' function will not be called.</returns>
        internal bool entityRemoved(Entity entity)
        {
            // An entity that is known gets state 0; unknown ones just drop any pending add.
            bool has = m_entities.ContainsKey(entity.getId());
            if (!has)
            {
                if (m_entity_changes.ContainsKey(entity.getId()))
                {
                    m_entity_changes.Remove(entity.getId());
                    return false; // we didn't about this entity any way
                }
                return false; // we didn't had to delete this entity, becaues we didn't know about it at all
            }
            else
            {
                if (m_entity_changes.ContainsKey(entity.getId())) // value is checked, so we can write without asking
                {
                    m_entity_changes[entity.getId()] = 0; // 0 is destroyed
                }
                else // there is no change for this entity
                    m_entity_changes.Add(entity.getId(), 0);
                return true;
            }
        }

        /// <summary>
        /// Invoked when entity changes his composition
        /// </summary>
        /// <returns>True if entity will be added in next update. False if entity will be removed.</returns>
        internal bool entityComponentsChanged(Entity entity)
        {
            if (m_inside_update)
                throw new Exception("entityComponentsChanged during update");
            bool should = checkEntity(entity);
            bool has = m_entities.ContainsKey(entity.getId());
            if (!has)
            {
                // A pending add for an entity that no longer fits is cancelled, so it is never
                // seen.
                if (!should) // entity was not known by us and we don't know it now, so we must not care
                {
                    if (m_entity_changes.ContainsKey(entity.getId()))
                        m_entity_changes.Remove(entity.getId());
                    return false;
                }
                else
                {
                    // An existing pending add is left as is, so a repeat call stays an add.
                    if (!m_entity_changes.ContainsKey(entity.getId()))
                        m_entity_changes.Add(entity.getId(), 1); // 1 is added
                    return true;
                }
            }
            else
            {
                if(!should) // entity no longer fits this systems, has to delete
                {
                    if (!m_entity_changes.ContainsKey(entity.getId()))
                        m_entity_changes.Add(entity.getId(), 0);
                    else
                        m_entity_changes[entity.getId()] = 0;
                    return false;
                }
                else // entity still fits aspect, needs to be updated (we know it has to be added, because we know the entity)
                {
                    if (!m_entity_changes.ContainsKey(entity.getId()))
                        m_entity_changes.Add(entity.getId(), 2);
                    else
                        m_entity_changes[entity.getId()] = 2;
                    return true;
                }
            }
        }

        internal void entityValuesChanged(Entity e)
        {
            bool should = checkEntity(e);
            bool has = m_entities.ContainsKey(e.getId());
            // Only tracked and fitting entities are marked; pending adds or removes take priority
            // over 2.
            if (!should)
                return;
            if (!has)
                return; // is being removed or added so changed doesn't have sense
            if (m_entity_changes.ContainsKey(e.getId()))
            {
                // no need to change its state, has to be changed in any way
            }
            else
                m_entity_changes.Add(e.getId(), 2);
        }

        public override void update(int current_tick)
        {
            CpuProfiler.BeginSample("EntitySystemBase.update");
            m_inside_update = true;
            m_current_update_tick = m_world.current_tick;
            // process changes
            foreach (KeyValuePair<int, short> kv in m_entity_changes)
            {
                switch (kv.Value)
                {
                    // remove
                    case 0:
                        // Removed entities are passed by lookup before disposal is visible to the
                        // handler, which may find them cleared.
                        m_removed.Add(m_world.getEntityById(kv.Key));
                        m_entities.Remove(kv.Key);
                        break;
                    // add
                    case 1:
                        m_added.Add(m_world.getEntityById(kv.Key));
                        m_entities.Add(kv.Key, m_world.getEntityById(kv.Key));
                        break;
                    // changed
                    case 2:
                        m_changed.Add(m_world.getEntityById(kv.Key));
                        break;
                }
            }
            // Cleared before updateAll, so changes recorded during it wait for the next update.
            m_entity_changes.Clear();

			CpuProfiler.BeginSample("EntitySystemBase.updateAll");
			updateAll(m_entities, m_added, m_removed, m_changed);
			CpuProfiler.EndSample();

            // Lists are reused each update; handlers must not keep references to them.
            m_added.Clear();
            m_removed.Clear();
            m_changed.Clear();

            // Used as the tick from which this system's next update counts changes.
            m_last_update_tick = m_current_update_tick;
            m_current_update_tick = -1;
            m_inside_update = false;

            CpuProfiler.EndSample();
        }

        #endregion
        
        /// <summary>
        /// Processes all entities. This is inteaded to completely override and be used instead process methods.
        /// </summary>
        protected virtual void updateAll(SortedList<int, Entity> entities, List<Entity> added, List<Entity> removed, List<Entity> changed)
        {
        }
	}
}
