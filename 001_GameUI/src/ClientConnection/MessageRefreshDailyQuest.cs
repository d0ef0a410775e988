using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    /// <summary>
    /// Reloads the daily quest and passes the reply to the listener.
    /// </summary>
    public class MessageRefreshDailyQuest : MessageQuery<RefreshDailyQuestRequest, RefreshDailyQuestResponse>
    {
        public delegate void OnSuccess(ClientConnection.RefreshDailyQuestResponse response);
        /// <summary>
        /// Static listener: a later request replaces the callback for earlier ones.
        /// </summary>
        public static OnSuccess m_successListener;

        public MessageRefreshDailyQuest(OnSuccess successListener)
            : base(EnumTypes.EMessageCode.RefreshDailyQuestRequest, EnumTypes.EMessageCode.RefreshDailyQuestResponse)
        {
            m_successListener = successListener;

            m_data = new ClientConnection.RefreshDailyQuestRequest();
        }

        protected override void HandleExpectedResponse(ClientConnection.RefreshDailyQuestResponse msg)
        {
            if (m_successListener != null)
            {
                m_successListener(msg);
            }
        }
    }
}
