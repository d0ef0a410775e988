/*
 * Recycles objects of type T. getObject hands back returned objects in first-in, first-out order
 * and calls the generator only when none is waiting; putObject returns an object to the pool.
 */
using System;
using System.Collections.Generic;

namespace BasicTypes
{
    public class ObjectPool<T>
    {
        /// <summary>
        /// Counts generator calls, so it shows how many objects were created rather than reused.
        /// </summary>
        public int m_allocations;

        private Func<T> m_object_generator;
        private Queue<T> m_objects;

        public ObjectPool(Func<T> object_generator)
        {
            m_object_generator = object_generator;
            m_objects = new Queue<T>();
            m_allocations = 0;
        }

        public T getObject()
        {
            if (0 < m_objects.Count)
            {
                return m_objects.Dequeue();
            }

            ++m_allocations;
            return m_object_generator();
        }

        /// <summary>
        /// Like getObject but never creates an object; it returns default(T) when the pool is
        /// empty.
        /// </summary>
        public T dequeue()
        {
            if (0 < m_objects.Count)
            {
                return m_objects.Dequeue();
            }

            return default(T);
        }

        public void putObject(T item)
        {
            m_objects.Enqueue(item);
        }
    }
}
