/*
 * Keeps systems in a list and rebuilds an array copy on every add or remove, so the systems getter
 * returns that array without allocating, and an array already being iterated is replaced rather
 * than changed.
 */
using System.Collections.Generic;

namespace EntitySystem
{
    public class SimpleSystemManager : iSystemManager
    {
        List<SystemBase> m_systems = new List<SystemBase>();
        SystemBase[] m_systems_array = new SystemBase[0];

        public SimpleSystemManager()
        {
        }

        public void addSystem(SystemBase s)
        {
            m_systems.Add(s);
            m_systems_array = m_systems.ToArray();
        }

        public void removeSystem(SystemBase s)
        {
            m_systems.Remove(s);
            m_systems_array = m_systems.ToArray();
        }

        public SystemBase[] systems
        {
            get { return m_systems_array; }
        }
    }
}
