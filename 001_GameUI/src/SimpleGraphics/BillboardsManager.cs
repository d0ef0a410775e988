/*
 * Owns a named root GameObject and the Billboards created under it, keyed by an increasing id.
 * createBillboard hands out ids from 0 upward and parents each new billboard's object under the
 * root. removeBillboard and clearBillboards dispose billboards and drop them from the map. dispose
 * does the same for all of them and then destroys the root.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace SimpleGraphics
{
	public class BillboardsManager
    {
        private GameObject m_go_parent = null;
        /// <summary>
        /// Never reset, so ids are not reused even after clearBillboards.
        /// </summary>
        private int m_recent_id = 0;
        private SortedList<int, Billboard> m_id_to_billboard  = new SortedList<int, Billboard>();

        public BillboardsManager(string name)
        {
            m_go_parent = new GameObject(name);
        }

        public void dispose()
        {
            clearBillboards();

            // Billboards are disposed before the root is destroyed; the null check lets dispose
            // run more than once.
            if (null != m_go_parent)
            {
                Object.Destroy(m_go_parent);
                m_go_parent = null;
            }
        }

        public void clearBillboards()
        {
            foreach (var item in m_id_to_billboard)
            {
                item.Value.dispose();
            }

            m_id_to_billboard.Clear();
        }

        public Billboard createBillboard()
        {
            Billboard new_billboard = new Billboard(m_recent_id++);

            m_id_to_billboard.Add( new_billboard.m_id, new_billboard );

            new_billboard.m_go.transform.parent = m_go_parent.transform;

            return new_billboard;
        }

        public void removeBillboard( Billboard billboard )
        {
            // A billboard not registered here, or already removed, is ignored and not disposed a
            // second time.
            if (m_id_to_billboard.ContainsKey(billboard.m_id))
            {
                m_id_to_billboard.Remove(billboard.m_id);
                billboard.dispose();
            }
        }
	}

}
