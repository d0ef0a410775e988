/*
 * Sends a value to a list of callbacks. attach and dettach calls made during a broadcast are
 * queued, so the list never changes mid-enumeration. The queue is applied, in call order, at the
 * start of the next top-level broadcast.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace BasicTypes
{
    public class Subject<T>
    {
        public delegate void go(T l);

        /// <summary>
        /// broadcast neither reads nor sets content; the value is stored separately.
        /// </summary>
        private T m_content;

        protected List<go> listener_list = new List<go>();

        public T content { get { return m_content; } set { m_content = value; } }

        private bool m_broadcasting = false;
        private Queue<Pair<bool, go>> m_events_queue = new Queue<Pair<bool, go>>();
      
        public Subject()
        {
        }

        public void attach(go callback)
        {
            if (m_broadcasting)
            {
                m_events_queue.Enqueue(new Pair<bool, go>(true, callback));
            }
            else
            {
                listener_list.Add(callback);
            }
        }

        public void dettach(go callback)
        {
            if (m_broadcasting)
            {
                m_events_queue.Enqueue(new Pair<bool, go>(false, callback));
            }
            else
            {
                // Removes only the first matching delegate if the callback was attached more than
                // once.
                listener_list.Remove(callback);
            }
        }

        private void handleQueues()
        {
            if (m_broadcasting)
            {
                return;
            }
            // Runs only outside a broadcast, so the attach and dettach calls here change the list
            // directly instead of queueing again.
            while (m_events_queue.Count > 0)
            {
                Pair<bool, go> obj = m_events_queue.Dequeue();
                if (obj.first)
                {
                    attach(obj.second);
                }
                else
                {
                    dettach(obj.second);
                }
            }
        }

        public void broadcast(T obj)
        {
            handleQueues();

            // Saving and restoring the previous flag lets a callback broadcast from inside a
            // broadcast without clearing the flag for the outer loop; finally restores it even
            // when a callback throws.
            bool was_broadcasting = m_broadcasting;
            m_broadcasting = true;
            try
            {
                foreach (go function in listener_list)
                {
                    function.Invoke(obj);
                }
            }
            finally
            {
                m_broadcasting = was_broadcasting;
            }
        }
    }
}
