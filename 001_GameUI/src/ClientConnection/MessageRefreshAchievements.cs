/*
 * Asks the server to refresh the achievements of the player with the given portal id and passes
 * the reply to a success callback.
 */
using ProtoBuf;
using Model;
using Achievements;

namespace ClientConnection
{
    public class MessageRefreshAchievements : MessageQuery<RefreshAchievementsRequest, RefreshAchievementsResponse>
    {
        public delegate void OnSuccess(RefreshAchievementsResponse response);
        public static OnSuccess m_successListener;

        public MessageRefreshAchievements(OnSuccess successListener, string playerId)
            : base(EnumTypes.EMessageCode.RefreshAchievementsRequest, EnumTypes.EMessageCode.RefreshAchievementsResponse)
        {
            m_successListener = successListener;

            m_data = new RefreshAchievementsRequest();
			m_data.portalId = playerId;
        }

        protected override void HandleExpectedResponse(RefreshAchievementsResponse msg)
        {
            // The static field is read here, so the callback of the most recently constructed
            // instance receives this reply.
            if (m_successListener != null)
            {
                m_successListener(msg);
            }
        }
    }
}
