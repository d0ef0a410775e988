/*
 * Requests the list of rankings the server offers and logs the reply. It hands the callback only
 * the rankings array from the reply, not the whole response.
 */
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageRankingsRequest : MessageQuery<RankingsRequest, RankingsResponse>
	{
        public delegate void OnResponse (ClientConnection.RankingsResponse.Ranking[] rankings);
		
		#region Protected interface
		
		private OnResponse m_callback_on_response;
		
        public MessageRankingsRequest(OnResponse callback_on_response) : 
			base(EnumTypes.EMessageCode.RankingsRequest, EnumTypes.EMessageCode.RankingsResponse)
		{
			// With no callback, the reply is only logged.
			m_callback_on_response = callback_on_response;
            m_data = new ClientConnection.RankingsRequest();
		}
		
        override protected void HandleExpectedResponse(RankingsResponse msg)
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
