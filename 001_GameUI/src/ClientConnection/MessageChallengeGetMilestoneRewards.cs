/*
 * Claims the milestone rewards of a location's challenge. The refreshed challenge states are
 * applied, and then the callback runs.
 */
using System;
namespace ClientConnection
{
public class MessageChallengeGetMilestoneRewards:MessageQuery<ChallengeGetMilestoneRewards,ChallengeRefreshResponse>
{
    private Action onResponse;
	public MessageChallengeGetMilestoneRewards(int locationId, Action onResponse):base(EnumTypes.EMessageCode.ChallengeGetMilestoneRewards,EnumTypes.EMessageCode.ChallengeRefreshResponse)
    {
		m_data = new ChallengeGetMilestoneRewards ();
        m_data.locationId = locationId;
        this.onResponse = onResponse;
    }
    
    protected override void HandleExpectedResponse( ChallengeRefreshResponse msg )
    {
        MessageChallengeRefresh.updateChallenges(msg);
        // The callback is invoked without a null check, so this constructor needs a non-null
        // onResponse.
        this.onResponse();
    }
}
}
