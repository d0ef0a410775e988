/*
 * Holds every object passed to add in a static list that is created on first use and never
 * cleared, so those objects stay reachable while the process runs.
 */
using System;
using System.Collections.Generic;
namespace BasicTypes
{
    public class CounterGarbageCollector
    {
        public CounterGarbageCollector()
        {
        }

        private static System.Collections.Generic.List<System.Object> m_list = null;

        public static void add( System.Object o )
        {
            if (m_list == null)
            {
                m_list = new System.Collections.Generic.List<System.Object>();
            }

            m_list.Add(o);
        }
    }
}
