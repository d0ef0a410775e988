/*
 * Holds the world reference for a system: registerWorld sets it once, throwing if one is already
 * set, and then calls the onRegistered hook, so overrides of the hook can use m_world.
 * unregisterWorld throws unless a world is set, then clears it. update and dispose do nothing
 * unless overridden.
 */
using System;

namespace EntitySystem
{
    /// <summary>
    /// Base type for processing class in entity system.
    /// Systems can exchange Event or Message objects.
    /// </summary>
    public class SystemBase
    {
        protected EntityWorld m_world;

        public SystemBase()
        {
        }

        internal virtual void registerWorld(EntityWorld parent)
        {
            if (m_world != null)
                throw new Exception("Tried to register already registered world");
            m_world = parent;
            onRegistered();
        }
        internal virtual void unregisterWorld()
        {
            if (m_world == null)
                throw new Exception("Tried to unregister system which is not registered");
            m_world = null;
        }

        protected virtual void onRegistered()
        {

        }

        public virtual void dispose()
        {
        }

        public virtual void update(int current_tick)
        {
        }
    }
}
