/*
 * Broadcasts game events to delegate listeners in the same process. Adds and removes are queued
 * and applied in order at the start and end of each dispatch. A listener that subscribes or
 * unsubscribes during a callback therefore does not change the set being invoked. A listener added
 * between dispatches receives the next event dispatched.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Model {
    //Locally dispatches GameEvent to listeners.
    public class LocalGameEvents {
        public delegate void OnGameEvent(GameEvent ev);
        OnGameEvent m_listeners;
        /// <summary>
        /// Pairs of (add, listener): true adds and false removes.
        /// </summary>
        List<BasicTypes.Pair<bool,OnGameEvent>> m_listeners_requests = new List<BasicTypes.Pair<bool,OnGameEvent>>();
        public LocalGameEvents() {
        }

        public void addListener(OnGameEvent listener) {
            m_listeners_requests.Add(new BasicTypes.Pair<bool, OnGameEvent>(true, listener));
        }
        public void removeListener(OnGameEvent listener) {
            m_listeners_requests.Add(new BasicTypes.Pair<bool, OnGameEvent>(false, listener));
        }
        public void dispatchEvent(GameEvent ev) {
            doMaintenance();
            if (m_listeners != null) {
                m_listeners(ev);
            }
            doMaintenance();
        }
        private void doMaintenance() {
            // Applied in request order, so adding then removing the same listener leaves it
            // detached, and adding it twice makes it run twice per event.
            foreach (var req in m_listeners_requests) {
                if (!req.first)
                    m_listeners -= req.second;
                else
                    m_listeners += req.second;
            }
            m_listeners_requests.Clear();
        }
        //the test app closes before the gameEvents can be destructed => explicit dispose
        public void dispose() {
            // Only logs; it does not detach listeners or clear pending requests.
            Debug.Log("++++++++++++++++++++++++++ disposing LocalGameEvents....");
            if(m_listeners!=null)
                Debug.LogWarning("some listeners are still attached to LocalGameEvents!!!");
        }
    }
}
