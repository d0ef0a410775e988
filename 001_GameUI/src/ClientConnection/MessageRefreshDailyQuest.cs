/*
 * Requests a refresh of the daily quest and passes the reply to the callback given with this
 * request, which is read from the readonly instance field.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageRefreshDailyQuest : MessageQuery<RefreshDailyQuestRequest, RefreshDailyQuestResponse>
    {
        public delegate void OnSuccess(ClientConnection.RefreshDailyQuestResponse response);
        /// <summary>
        /// Static listener: it holds the latest request's callback; each request answers its own.
        /// </summary>
        public static OnSuccess m_successListener;

        private readonly OnSuccess m_instanceSuccessListener;

        public MessageRefreshDailyQuest(OnSuccess successListener)
            : base(EnumTypes.EMessageCode.RefreshDailyQuestRequest, EnumTypes.EMessageCode.RefreshDailyQuestResponse)
        {
            // Every new instance overwrites the static copy; the handler here does not read it.
            m_successListener = successListener;
            m_instanceSuccessListener = successListener;

            m_data = new ClientConnection.RefreshDailyQuestRequest();
        }

        protected override void HandleExpectedResponse(ClientConnection.RefreshDailyQuestResponse msg)
        {
            if (m_instanceSuccessListener != null)
            {
                m_instanceSuccessListener(msg);
            }
        }
    }
}
