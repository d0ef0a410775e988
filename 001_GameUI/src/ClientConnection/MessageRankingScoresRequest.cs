/*
 * Requests the scores of one ranking using a request object built by the caller, logs the reply,
 * and passes it to the callback.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageRankingScoresRequest : MessageQuery<RankingScoresRequest, RankingScoresResponse>
    {
        public delegate void OnResponse(ClientConnection.RankingScoresResponse response);

        #region Protected interface

        private OnResponse m_callback_on_response;

        public MessageRankingScoresRequest(RankingScoresRequest request, OnResponse callback_on_response)
            : base(EnumTypes.EMessageCode.RankingScoresRequest, EnumTypes.EMessageCode.RankingScoresResponse)
        {
			Log.Info("Requesting ranking scores...", Log.ECategory.NETWORK);

            // The callback is stored before the offline branch below, which calls the handler at
            // once.
            m_callback_on_response = callback_on_response;
            m_data = request;

            if(StartGame.Get.disableServer)
            {
                // Offline, the callback receives null instead of an empty response, so it must
                // handle a missing reply.
                HandleExpectedResponse(null);
            }
        }

        override protected void HandleExpectedResponse(RankingScoresResponse msg)
        {
            ObjectDumper.log(msg);
            if (m_callback_on_response != null)
            {
                m_callback_on_response(msg);
            }
        }

        #endregion
    }
}
