/*
 * Holds two periodic jobs, each a lazily created singleton whose update is expected to be called
 * repeatedly. The first sends cumulative play-time reports to an analytics integration once every
 * sixty seconds, while the game has not crashed and the ping deadline has not passed. The second
 * watches the player's energy and, once the locally estimated time for the next energy gain has
 * passed, asks the server for fresh player data. It sends only one such request until a profile
 * change arrives.
 */
using UnityEngine;

namespace PeriodicJobs
{
    public class GoogleAnalyticsStillPlaying : PeriodicJob
    {
        /// <summary>
        /// Seconds between still-playing reports; also the delay before the first report after an
        /// integration is assigned.
        /// </summary>
        private const float INTERVAL = 60.0f;

        private float m_initialTime;
        private float m_gameTime;
        private static GoogleAnalyticsStillPlaying m_singleton;
        SocialConnection.GoogleAnalyticsIntegration m_integration;

        public GoogleAnalyticsStillPlaying()
            : base()
        {

        }

        public static GoogleAnalyticsStillPlaying Get
        {
            get
            {
                if (m_singleton == null)
                {
                    m_singleton = new GoogleAnalyticsStillPlaying();
                }

                return m_singleton;
            }
        }

        /// <summary>
        /// Only drops the static reference; the next Get builds a fresh job, while holders of the
        /// old one can keep using it.
        /// </summary>
        public void release()
        {
            if (m_singleton != null)
            {
                m_singleton = null;
            }
        }

        public SocialConnection.GoogleAnalyticsIntegration integration
        {
            set
            {
                m_integration = value;
                // Assigning an integration restarts the schedule: the first report falls due
                // INTERVAL seconds from now.
                m_initialTime = Time.realtimeSinceStartup;
                m_gameTime = INTERVAL;
            }
        }

        public void update()
        {
            if (m_integration == null)
            {
                return;
            }

            // Reports pause after a crash or once pingExpireTs is in the past; the schedule is not
            // moved, so a report may be due as soon as they resume.
            if (!StartGame.crashed && StartGame.pingExpireTs > Time.realtimeSinceStartup)
            {
                // Example: integration set at 100s; at 160s it reports 60 and the next is due at
                // 220s, reporting 120. A single call sends at most one report, even when several
                // intervals have passed.
                if (Time.realtimeSinceStartup >= m_initialTime + m_gameTime)
                {
                    m_integration.stillPlaying(m_gameTime);
                    m_gameTime += INTERVAL;
                }
            }
        }
    }

    public class RefreshEnergyFromServer : PeriodicJob
    {
        private bool m_initialized;
        private bool m_refreshSent;
        private static RefreshEnergyFromServer m_singleton;

        public RefreshEnergyFromServer()
            : base()
        {

        }

        public static RefreshEnergyFromServer Get
        {
            get
            {
                if (m_singleton == null)
                {
                    m_singleton = new RefreshEnergyFromServer();
                }

                return m_singleton;
            }
        }

        public void release()
        {
            if (m_singleton != null)
            {
                m_singleton = null;
            }
        }

        public void update()
        {
            if (!m_initialized)
            {
                // Waits for settings because energyMax is read from them further down.
                if (Model.ModelSettings.get == null)
                {
                    return;
                }
                // Subscribed once; every profile change clears m_refreshSent so a later refresh
                // can be sent.
                Model.PlayerInfo.Get.profile.addListener(onProfileChange);
                m_initialized = true;
            }

            if (!m_refreshSent)
            {
                
                if ((Model.PlayerInfo.Get.profile.details != null) && (Model.PlayerInfo.Get.profile.details.stats!=null))
                {
                    if (Model.PlayerInfo.Get.storehouse.getSpecial(Model.SpecialType.ENERGY) < Model.ModelSettings.get.getInt("energyMax"))
                    {
                        // Time left is localTimeStamp + timeToEnergyIncreasing - now. Example:
                        // stamp 500, interval 30, now 531 gives -1, so the refresh is sent.
                        var timeToIncrease = Model.PlayerInfo.Get.profile.details.stats.localTimeStamp - Time.realtimeSinceStartup + Model.PlayerInfo.Get.profile.details.stats.timeToEnergyIncreasing;
                        if (timeToIncrease < 0.0f)
                        {
                            // Set before sending so no further query goes out until the profile
                            // listener resets it.
                            m_refreshSent = true;
                            ClientConnection.Query c = new ClientConnection.MessagePlayer(null);
							
                            Network.AskQuery(c);
                        }
                    }
                }
            }
        }

        private void onProfileChange(Model.Profile profile)
        {
            m_refreshSent = false;
        }
    }
}
