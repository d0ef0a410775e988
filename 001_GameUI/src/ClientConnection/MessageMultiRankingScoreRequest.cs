/*
 * Sends a caller-built request for several rankings at once, logs the reply's contents, and hands
 * the callback the array of per-ranking score responses.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageMultiRankingScoreRequest : MessageQuery<MultiRankingRequest, MultiRankingResponse>
    {
        public delegate void OnResponse(RankingScoresResponse[] rankings);

        #region Protected interface

        private OnResponse m_callback_on_response;

        public MessageMultiRankingScoreRequest(MultiRankingRequest request, OnResponse callback_on_response)
            : base(EnumTypes.EMessageCode.MultiRankingRequest, EnumTypes.EMessageCode.MultiRankingResponse)
        {
            m_callback_on_response = callback_on_response;
            // The request object is used as given, so the caller fills in which rankings to fetch
            // before constructing this.
            m_data = request;
        }

        override protected void HandleExpectedResponse(MultiRankingResponse msg)
        {
            ObjectDumper.log(msg);
            if (m_callback_on_response != null)
            {
                m_callback_on_response(msg.rankings);
            }
        }

        #endregion
    }
}
