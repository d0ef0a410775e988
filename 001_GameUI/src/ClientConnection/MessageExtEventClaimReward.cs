/*
 * Claims an external-event reward at a given points level. The returned player state is parsed,
 * and then the optional callback gets the event id and points that were requested.
 */
using System;
namespace ClientConnection
{
	internal class MessageExtEventClaimReward:MessageQuery<ExtEventClaimReward,PlayerResponse>
	{
		private Action<int, int> onResponse;

		public MessageExtEventClaimReward(int eventId, int rewardPts, Action<int,int> onResponse = null) :base(EnumTypes.EMessageCode.ExtEventClaimReward,EnumTypes.EMessageCode.PlayerResponse)
		{
			m_data = new ExtEventClaimReward ();
            m_data.rewardPts = rewardPts;
			m_data.eventId = eventId;
			this.onResponse = onResponse;
		}
		protected override void HandleExpectedResponse( PlayerResponse msg )
		{
            ParsePlayerResponse.parse(msg);
            if (this.onResponse != null)
            {
                // Both values come from the request data, not from the reply.
                this.onResponse(m_data.eventId, m_data.rewardPts);
            }
		}
	}
}
