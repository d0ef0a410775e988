/*
 * Polls the server for the player's state on a lengthening schedule. restart arms polling and
 * resets the schedule, and stop pauses it. Each update checks the elapsed real time, sends a
 * player query when the current wait has passed, and moves to the next longer wait. The query's
 * response commits pending special and item changes in the storehouse. release clears the shared
 * instance, so the next Get builds a new one.
 */
using UnityEngine;

namespace PeriodicJobs
{
    public class RefreshGoldFromServer : PeriodicJob
    {
        static RefreshGoldFromServer m_singleton = null;
        static public RefreshGoldFromServer Get
        {
            get
            {
                if (null == m_singleton)
                {
                    m_singleton = new RefreshGoldFromServer();
                }
                return m_singleton;
            }
        }

        /// <summary>
        /// Seconds to wait before each query, indexed by m_delayLevel: after restart the first
        /// query goes out at once, then the gaps grow to 5, 6, 8 and on up, and finally every 1800.
        /// </summary>
        float[] m_askPeriods = new float[9] {0.0f, 5.0f, 6.0f, 8.0f, 15.0f, 30.0f, 60.0f, 120.0f, 1800.0f};

        bool m_ask = false;
        float m_lastTime = 0.0f;
        int m_delayLevel = 0;

        public void release()
        {
            if (m_singleton != null)
            {
                m_singleton = null;
            }
        }

        public void restart()
        {
            m_ask = true;
            m_lastTime = 0.0f;
            m_delayLevel = 0;
        }

        public void stop()
        {
            m_ask = false;
        }

        public void update()
        {
            if (!m_ask)
            {
                return;
            }

            float delta = Time.realtimeSinceStartup - m_lastTime;

            if (delta > m_askPeriods[m_delayLevel])
            {
                m_lastTime = Time.realtimeSinceStartup;

                // The level stops at the last index, so the array read above stays in range and
                // the longest period repeats.
                if (m_delayLevel+1 < m_askPeriods.Length)
                {
                    ++m_delayLevel;
                }

                Network.AskQuery(new ClientConnection.MessagePlayer(refreshGold));
            }
        }

        private void refreshGold(ClientConnection.PlayerResponse msg)
        {
            Model.PlayerInfo.Get.storehouse.commitSpecialChange();
            Model.PlayerInfo.Get.storehouse.commitItemsChange();
        }
    }
}
