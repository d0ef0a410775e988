using System;
using System.Collections.Generic;
using System.Reflection;
using MemoryProfiler;

namespace EntitySystem
{
    /// <summary>
    /// Defines a collection of entities that will be processed by systems.
    /// Entities are potentially serializable, and are not processed directly.
    /// Systems process entities and can have strongly defined roles, like rendering, physics or artificial intelligence.
    /// 
    /// Properties:
    /// - There should not be any direct reference from one system or entity to another system. This creates tight bindings between various parts of the game.
    /// - Entities knows nothing about the systems defined over them.
    /// - Serializable properties of entity should be stored as Component objects.
    ///     - Components should be POD data, easily serializable and deserializable (programatically or in inspector).
    /// - Game will contain of multiple levels (worlds?), that are loaded all at once and inactvie levels are switched off (in-game). ?
    /// - No cross references between components (prevent circular references and tight coupling of components) - approximately alike MessManager
    /// - Messages should contain minimal amount of state and should be able to be serialized to allow for multiplayer ?
    /// </summary>
    public class EntityWorld : System.Collections.IEnumerable, System.Collections.Generic.IEnumerable<Entity>
    {
        #region variables
        /// <summary>
        /// Instance of ComponentMapper specific to this instance of EntityWorld
        /// </summary>
        internal readonly ComponentMapper m_mapper = new ComponentMapper();

        /// <summary>
        /// Storage of the component for each particular entity
        /// </summary>
        private ComponentManager m_cm;

        /// <summary>
        /// Instance of MessageManager over this EntityWorld
        /// </summary>
        private MessageManager m_message_manager;

        /// <summary>
        /// Understands which system can access which components
        /// </summary>
        private readonly iPermissionManager m_permission_manager;

        /// <summary>
        /// Stores and manages all systems over this EntityWorld
        /// </summary>
        private readonly iSystemManager m_system_manager;

        /// <summary>
        /// All entities in this world
        /// </summary>
        public Entity[] m_entities;

        /// <summary>
        /// Queue of entities that were removed but all systems didn't have a chance to react
        /// </summary>
        private Queue<Entity> m_removed = new Queue<Entity>();

        /// <summary>
        /// All entities that changed their signature but not all systems were notified yet about this fact
        /// </summary>
        private Queue<Entity> m_components_changed = new Queue<Entity>();

        /// <summary>
        /// Entities whose component values changed, queued until the next propagation; drained
        /// after removals and signature changes.
        /// </summary>
        private Queue<Entity> m_value_changed = new Queue<Entity>();
        
        /// <summary>
        /// Raised once per non-null system per update() and once more at its end, so each system
        /// sees a distinct tick.
        /// </summary>
        private int m_current_tick;

        /// <summary>
        /// Next id to hand out; ids double as indexes into m_entities and are never reused by the
        /// code here.
        /// </summary>
        private int m_current_entity_id;

        /// <summary>
        /// System whose update is running; null between updates, and passed as caller to every
        /// permission check.
        /// </summary>
        internal SystemBase m_current_system;
        #endregion

        #region properties

        internal SystemBase[] systems { get { return m_system_manager.systems; } }

        /// <summary>
        /// Every validate method is a no-op when no permission manager was given, trading checks
        /// for speed.
        /// </summary>
        internal void validateAddComponent<T>(T c, Entity e, SystemBase caller)
            where T : Component
        {
            if (m_permission_manager != null)
                m_permission_manager.addComponent<T>(c, e, caller);
        }

        internal void validateRemoveComponent<T>(Entity e, SystemBase caller)
            where T : Component
        {
            if (m_permission_manager != null)
                m_permission_manager.removeComponent<T>(e, caller);
        }

		internal void validateChangeComponent(Component c, Entity e, SystemBase caller)
		{
			if (m_permission_manager != null)
				m_permission_manager.changeComponent<Component>(c, e, caller);
		}

		internal void validateGetComponent<T>(Entity e, SystemBase caller)
			where T : Component
		{
			if (m_permission_manager != null)
				m_permission_manager.getComponent<T>(e, caller);
		}
		
		internal void validateEvaluateComponent<T>(Entity e, SystemBase caller)
            where T : Component
        {
            if (m_permission_manager != null)
                m_permission_manager.evaluateComponent<T>(e, caller);
        }

        internal void validateRemoveEntity(Entity e, SystemBase caller)
        {
            if (m_permission_manager != null)
                m_permission_manager.removeEntity(e, caller);
        }

        internal void validateCreateEntity(SystemBase caller)
        {
            if (m_permission_manager != null)
                m_permission_manager.createEntity(caller);
        }

        internal void validateAddSystem(SystemBase s, SystemBase caller)
        {
            if (m_permission_manager != null)
                m_permission_manager.addSystem(s, caller);
        }

        internal void validateRemoveSystem(SystemBase s, SystemBase caller)
        {
            if (m_permission_manager != null)
                m_permission_manager.removeSystem(s, caller);
        }

        internal void validateAddMessage(Message msg, SystemBase caller)
        {
            if (m_permission_manager != null)
                m_permission_manager.addMessage(msg, caller);
        }

        /// <summary>
        /// Grows by one per non-null system and once more per update(); with two systems it rises
        /// by 3 each update.
        /// </summary>
        public int current_tick
        {
            get { return m_current_tick; }
        }

        /// <summary>
        /// Instance of ComponentMapper specific to this instance of EntityWorld
        /// </summary>
        internal ComponentMapper component_mapper
        {
            get { return m_mapper; }
        }
        #endregion

        #region methods
        /// <param name="permission_manager">Understands which system can access which components. Pass null if you want to loose security by speed.</param>
        /// <param name="system_manager">Stores and manages all systems over this EntityWorld. Pass null to use the default iSystemManager.</param>
        public EntityWorld(iPermissionManager permission_manager = null, iSystemManager system_manager = null)
        {
            // A null system manager falls back to SimpleSystemManager, so m_system_manager is
            // never null.
            if(system_manager == null)
            {
                m_system_manager = new SimpleSystemManager();
            }
            else
            {
                m_system_manager = system_manager;
            }
            m_permission_manager = permission_manager;
            // Starting capacity only; createEntity doubles the array as ids outgrow it.
            m_entities = new Entity[100];
            m_cm = new ComponentManager(this);
			m_message_manager = new MessageManager(this);
        }

        /// <summary>
        /// Destructor stopping all the systems
        /// </summary>
        public void dispose()
        {
            // Entries are set to null after dispose, so update() and propagation skip them
            // afterwards.
            for (int i = 0; i < systems.Length; i++)
            {
                if (systems[i] == null)
                    continue;
                systems[i].dispose();
                systems[i] = null;
            }
        }

        /// <summary>
        /// Advances the entity id counter
        /// </summary>
        /// <returns>New entity id that is unique.</returns>
        int getNewEntityId()
        {
            return m_current_entity_id++;
        }

        void releaseEntityId(int entity_id)
        {
        }

        #region Subsystem methods
        /// <summary>
        /// Order matters: the system must hold the world before the message manager scans its
        /// handlers, which register their aspects against this world.
        /// </summary>
        void registerSystem(SystemBase new_system)
        {
            m_system_manager.addSystem(new_system);
            new_system.registerWorld(this);
            m_message_manager.registerSystem(new_system);
        }

        /// <summary>
        /// Drops message handlers and removes the system from the system manager; the system keeps its world.
        /// </summary>
        void unregisterSystem(EntitySystemBase old_system)
        {
            m_message_manager.unregisterSystem(old_system);
            m_system_manager.removeSystem(old_system);
        }

        /// <summary>
        /// Adds new system to the world and registers it.
        /// </summary>
        public void addSystem(SystemBase new_system)
        {
            validateAddSystem(new_system, m_current_system);
            registerSystem(new_system);
            // A system added late is offered every existing entity so it can build its set on its
            // next update.
            EntitySystemBase entity_system = new_system as EntitySystemBase;
            if(entity_system != null)
            {
                foreach(var e in m_entities)
                {
                    if (e == null)
                        continue;
                    entity_system.entityComponentsChanged(e);
                }
            }
        }

        /// <summary>
        /// Removes existing system from the world and unregisteres it.
        /// </summary>
        public void removeSystem(EntitySystemBase s)
        {
            validateRemoveSystem(s, m_current_system);
            unregisterSystem(s);
        }
        #endregion

        /// <summary>
        /// The main EntityWorld's function, calls update(tick) for each system and propagates entity changes
        /// </summary>
        public void update()
        {
            // Changes made outside update() are flushed first, so the first system sees them.
            CpuProfiler.BeginSample("EntityWorld.update()");

            // process any changes that were done prior to this update()
            propagateChanges();
            foreach (var s in systems)
            {
                if (s == null)
                    continue;

                m_current_tick++;
                m_current_system = s;
                s.update(m_current_tick);
                // every entity change from system is propagated
                propagateChanges();
            }
            // the next system gets new tick also
            m_current_tick++;
            m_current_system = null;

            CpuProfiler.EndSample();
        }

        /// <summary>
        /// Adds new created entity to the world and propagates changes.
        /// </summary>
        public Entity createEntity()
        {
            validateCreateEntity(m_current_system);

            Entity e = new Entity(this, getNewEntityId());
            // Doubles until the id fits, e.g. id 100 with length 100 grows the array to 200.
            while (e.getId() >= m_entities.Length)
                Array.Resize(ref m_entities, m_entities.Length*2);
            m_entities[e.getId()] = e;
            // Adding this component queues the entity as changed, so systems learn of it at the
            // next propagation.
            e.addComponent(new EntityAlive()); // all entities will have this flag component by default
            return e;
        }

        public Entity getEntityById(int id)
        {
            // No bounds check: an id at or past m_entities.Length throws, and an unused slot
            // returns null.
            return m_entities[id];
        }

        /// <summary>
        /// Removes entity from the world and propagates changes.
        /// </summary>
        public void removeEntity(Entity e)
        {
            if (e == null)
                throw new Exception("You cannot remove null entity");

            validateRemoveEntity(e, m_current_system);
                
            // Removal is deferred; the entity stays in m_entities and is only disposed during the
            // next propagation.
            m_removed.Enqueue(e);
        }

        public void removeAllEntities()
        {
            for (int i=0; i<m_entities.Length; i++)
            {
                // Skipping disposed entities avoids queueing an already removed one again; an
                // entity queued but not yet propagated can still be queued twice.
                if (m_entities[i] != null && !m_entities[i].isDisposed())
                {
                    removeEntity(m_entities[i]);
                }
            }
        }

        #region Message system
        public void addMessage(Message msg, Entity[] entities)
        {
            validateAddMessage(msg, m_current_system);

            m_message_manager.addMessage(msg, entities);
        }
        public void addMessage(Message msg)
        {
            validateAddMessage(msg, m_current_system);

            // A message with no entities only reaches handlers whose signature lists zero aspects.
            m_message_manager.addMessage(msg, new Entity[] { });
        }
        public void addMessage(Message msg, Entity first)
        {
            validateAddMessage(msg, m_current_system);

            m_message_manager.addMessage(msg, new Entity[] { first });
        }
		
        public void addMessage(Message msg, Entity first, Entity second)
        {
            validateAddMessage(msg, m_current_system);

            m_message_manager.addMessage(msg, new Entity[] { first, second });
        }
		
        public void addMessage(Message msg, Entity first, Entity second, Entity third)
        {
            validateAddMessage(msg, m_current_system);

            m_message_manager.addMessage(msg, new Entity[] { first, second, third });
        }

        public void addMessage(Message msg, Entity first, Entity second, Entity third, Entity fourth)
        {
            validateAddMessage(msg, m_current_system);

            m_message_manager.addMessage(msg, new Entity[] { first, second, third, fourth });
        }
        #endregion

        internal void entityComponentAdded<T>(Entity e, int component_index, T component)
            where T : Component
        {
            // Queued before storing, but either order works since propagation happens later.
            m_components_changed.Enqueue(e);
            m_cm.addComponent(e, component, component_index);
        }
        internal void entityComponentRemoved<T>(Entity e, int component_index)
            where T : Component
        {
            m_components_changed.Enqueue(e);
            m_cm.removeComponentByIndex(e, component_index);
        }

        internal T getComponent<T>(Entity e)
            where T : Component
        {
            return getComponent<T>(e, m_mapper.getTypeIndex(typeof(T)));
        }
        internal T getComponent<T>(Entity e, int component_index)
            where T : Component
        {
            return m_cm.getComponent<T>(e, component_index);
        }

        private Component getComponent(Entity e, Type t)
        {
            return m_cm.getComponent(e, m_mapper.getTypeIndex(t));
        }

        internal T evaluateComponent<T>(Entity e)
            where T : Component, new()
        {
            return (T)evaluateComponent(e, typeof(T));
        }

        private Component evaluateComponent(Entity e, Type t)
        {
            // Reactive components are built fresh on each call from their Child fields, never
            // stored.
            if (typeof(ReactiveComponent).IsAssignableFrom(t))
            {
                ReactiveComponent result_component = (ReactiveComponent)Activator.CreateInstance(t);
                setChildren(e, result_component);
                result_component.childrenReady();
                return result_component;
            }
            else
                return getComponent(e, t);
        }

        internal void entityValueChanged(Entity e)
        {
            m_value_changed.Enqueue(e);
        }
        #endregion


        /// <summary>
        /// Creates new child components based on ReactiveComponent definition
        /// </summary>
        private void setChildren(Entity e, ReactiveComponent component)
        {
            Type component_type = component.GetType();
            var fields = component_type.GetMembers(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            foreach (MemberInfo f in fields)
            {
                if (f.MemberType != MemberTypes.Field)
                    continue;
                Child child_attribute = null;
                foreach (var attr in f.GetCustomAttributes(false))
                {
                    child_attribute = attr as Child;
                    if (child_attribute != null)
                        break;
                }
                if (child_attribute == null)
                    continue; // field isn't a child

                FieldInfo child = f as FieldInfo;
                Component component_child = evaluateComponent(e, child.FieldType);

                // The result's tick is the latest of its children's, so consumers see when any
                // input last changed.
                component.m_last_update_tick = Math.Max(component_child.lastUpdate(), component.m_last_update_tick);

                child.SetValue(component, component_child);
            }
        }

        private void propagateEntityComponentChange(Entity e)
        {
            CpuProfiler.BeginSample("EntityWorld.propagateEntitYComponentChange");
            // An entity removed earlier in the same flush is skipped rather than offered to
            // systems.
            if(e.isDisposed())
            {
                CpuProfiler.EndSample();
                return;
            }
            foreach(var s in systems)
            {
                EntitySystemBase entity_system = s as EntitySystemBase;
                if (entity_system == null)
                    continue;
                entity_system.entityComponentsChanged(e);
            }

            CpuProfiler.EndSample();
        }

        private void propagateEntityRemoved(Entity e)
        {
            CpuProfiler.BeginSample("EntityWorld.propgateEntityRemoved");
            var signature = e.signature;
            // Only component indexes set in the signature are released from storage.
            for (int i=0; i<m_mapper.component_count; i++)
            {
                if (signature.has(i))
                {
                    m_cm.removeComponent(e, i);
                }
                else
                {
                    continue;
                }
            }
            // Cleared before systems are told, so each system's aspect check fails and it treats
            // the entity as gone.
            e.clear();

            foreach (var s in systems)
            {
                EntitySystemBase entity_system = s as EntitySystemBase;
                if (entity_system == null)
                    continue;
                entity_system.entityRemoved(e);
            }

            // Disposed last, after all systems got the entity; later queued work for it is then
            // skipped.
            e.dispose();
            CpuProfiler.EndSample();
        }

        private void propagateEntityValueChanged(Entity e)
        {
            if (e.isDisposed())
                return;
            CpuProfiler.BeginSample("EntityWorld.propagateEntityValueChanged");
            foreach (var s in systems)
            {
                var entity_system = s as EntitySystemBase;
                if (entity_system == null)
                    continue;
                entity_system.entityValuesChanged(e);
            }
            CpuProfiler.EndSample();
        }

        private void propagateChanges()
        {
            CpuProfiler.BeginSample("EntityWorld.propagateChanges()");
            // Removals run first so signature and value changes for removed entities hit the
            // disposed checks and are dropped.
            while (m_removed.Count > 0)
            {
                Entity e = m_removed.Dequeue();
                propagateEntityRemoved(e);
                releaseEntityId(e.getId());
            }
            while (m_components_changed.Count > 0)
            {
                propagateEntityComponentChange(m_components_changed.Dequeue());
            }
            while (m_value_changed.Count > 0)
            {
                propagateEntityValueChanged(m_value_changed.Dequeue());
            }
            CpuProfiler.EndSample();
        }

        public Entity deserializeNewEntity(string text)
        {
            // createEntity already gives the entity EntityAlive before the text is applied.
            Entity e = createEntity();
            deserializeToEntity(text, e);
            return e;
        }

        public void deserializeToEntity(string text, Entity entity)
        {
        }

        public string serializeEntity(Entity entity)
        {
            return string.Empty;
        }

		#region iEnumerable implementation

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}

		public System.Collections.Generic.IEnumerator<Entity> GetEnumerator()
		{
			// Skips empty slots and disposed entities, so only live entities are enumerated.
			foreach (Entity e in m_entities)
			{
				if (e == null)
					continue;
				if (e.isDisposed())
					continue;
				yield return e;
			}	
		}

		#endregion
	}
}
