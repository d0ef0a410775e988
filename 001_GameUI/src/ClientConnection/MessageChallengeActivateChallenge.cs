/*
 * Activates the challenge at a location. The refreshed challenge states from the reply are written
 * into every location they name, and then an optional callback runs.
 */
using System;
namespace ClientConnection
{
public class MessageChallengeActivateChallenge:MessageQuery<ChallengeActivateChallenge,ChallengeRefreshResponse>
{
    private Action onResponse;

	public MessageChallengeActivateChallenge(int locationId, Action onResponse):base(EnumTypes.EMessageCode.ChallengeActivateChallenge,EnumTypes.EMessageCode.ChallengeRefreshResponse)
    {
        this.onResponse = onResponse;
		m_data = new ChallengeActivateChallenge ();
        m_data.locationId = locationId;
    }
    
    protected override void HandleExpectedResponse( ChallengeRefreshResponse msg )
    {
        // Updates the challenges before the callback, so the callback sees the new challenge
        // state.
        MessageChallengeRefresh.updateChallenges(msg);
        if(this.onResponse != null)
        {
            this.onResponse.Invoke();
        }
    }
}
}
