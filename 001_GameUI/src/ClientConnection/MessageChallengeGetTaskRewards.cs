/*
 * Claims a challenge task's rewards. It queues a player refresh, hands the callback the raw
 * challenge state for the requested location, and then applies all returned challenge states.
 */
using System;
using System.Linq;
namespace ClientConnection
{
public class MessageChallengeGetTaskRewards:MessageQuery<ChallengeGetTaskRewards,ChallengeRefreshResponse>
{
    private Action<ChallengeState> onResponse;
	public MessageChallengeGetTaskRewards(int locationId, Action<ChallengeState> onResponse):base(EnumTypes.EMessageCode.ChallengeGetTaskRewards,EnumTypes.EMessageCode.ChallengeRefreshResponse)
    {
		m_data = new ChallengeGetTaskRewards ();
        m_data.locationId = locationId;
        this.onResponse = onResponse;
    }
    
    protected override void HandleExpectedResponse( ChallengeRefreshResponse msg )
    {
        Network.AskQuery(new MessagePlayer(null));
        if(onResponse != null)
            onResponse.Invoke(msg.challenges.First(m=>m.locationId == m_data.locationId));
        MessageChallengeRefresh.updateChallenges(msg);
    }
}
}
