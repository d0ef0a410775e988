/*
 * Fetches the score ranking of one external event and passes the returned position scores to the
 * optional callback. The scores are not stored anywhere.
 */
using System;
namespace ClientConnection
{
	internal class MessageExtEventsRanking:MessageQuery<ExtEventsRankingRequest,ExtEventsRankingResponse>
	{
		private Action<PositionScore[]> onResponse;

		public MessageExtEventsRanking(int eventId, Action<PositionScore[]> onResponse = null) :base(EnumTypes.EMessageCode.ExtEventsRankingRequest,EnumTypes.EMessageCode.ExtEventsRankingResponse)
		{
			m_data = new ExtEventsRankingRequest ();
			m_data.eventId = eventId;
			this.onResponse = onResponse;
		}
		protected override void HandleExpectedResponse( ExtEventsRankingResponse msg )
		{
			if (this.onResponse != null)
			{
				// Receives msg.scores as given, which may be null if the reply has no scores.
				this.onResponse(msg.scores);
			}
		}
	}
}
