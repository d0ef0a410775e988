/*
 * Supplies an iPermissionManager for EntityWorld whose check methods all have empty bodies, so
 * every check EntityWorld makes returns without throwing and the operation goes ahead. It also
 * holds a map from type to SystemStatistics, sorted by type name and exposed as the live
 * dictionary through the statistics property. SystemStatistics only declares its three
 * type-to-count dictionaries and leaves them null.
 */
using System;
using System.Collections.Generic;

namespace EntitySystem
{
    public class SystemStatistics
    {
        public Dictionary<Type, int> m_input;
        public Dictionary<Type, int> m_output;
        public Dictionary<Type, int> m_all;

        public SystemStatistics()
        {
        }
    }

    public class EntityWorldValidator : iPermissionManager
    {
        /// <summary>
        /// SortedDictionary needs this comparer for Type keys, because Type does not implement
        /// IComparable and the default comparer would throw when keys are compared.
        /// </summary>
        SortedDictionary<Type, SystemStatistics> m_statistics = new SortedDictionary<Type, SystemStatistics>(new TypeNameComparer());

        private class TypeNameComparer : IComparer<Type>
        {
            public int Compare(Type a, Type b)
            {
                if (a == b) return 0;
                if (a == null) return -1;
                if (b == null) return 1;
                // Ordinal comparison of assembly-qualified names gives an order that does not
                // depend on culture; ToString is the fallback for types whose assembly-qualified
                // name is null, such as generic parameters.
                return string.CompareOrdinal(a.AssemblyQualifiedName ?? a.ToString(), b.AssemblyQualifiedName ?? b.ToString());
            }
        }

        public EntityWorldValidator()
        {
        }

        public SortedDictionary<Type, SystemStatistics> statistics
        {
            get { return m_statistics; }
        }

        public void addComponent<T>(T c, Entity e, SystemBase caller) { }
        public void getComponent<T>(Entity e, SystemBase caller) { }
        public void removeComponent<T>(Entity e, SystemBase caller) { }
        public void changeComponent<T>(T c, Entity e, SystemBase caller) { }
        public void evaluateComponent<T>(Entity e, SystemBase caller) { }
        public void addMessage(Message msg, SystemBase caller) { }
        public void createEntity(SystemBase caller) { }
        public void removeEntity(Entity e, SystemBase caller) { }
        public void addSystem(SystemBase s, SystemBase caller) { }
        public void removeSystem(SystemBase s, SystemBase caller) { }
    }
}
