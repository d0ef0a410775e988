/*
 * Skips the challenge at a location. The returned challenge states are applied to their locations,
 * and then the optional callback runs.
 */
using System;
namespace ClientConnection
{
public class MessageChallengeSkip:MessageQuery<ChallengeSkip,ChallengeRefreshResponse>
{
    private Action onResponse;
	/// <summary>
	/// onResponse defaults to null, which the handler checks before calling it.
	/// </summary>
	public MessageChallengeSkip(int locationId, Action onResponse = null):base(EnumTypes.EMessageCode.ChallengeSkip,EnumTypes.EMessageCode.ChallengeRefreshResponse)
    {
        this.onResponse = onResponse;
		m_data = new ChallengeSkip ();
        m_data.locationId = locationId;
    }
    
    protected override void HandleExpectedResponse( ChallengeRefreshResponse msg )
    {
        MessageChallengeRefresh.updateChallenges(msg);
        if (this.onResponse != null)
        {
            this.onResponse.Invoke();
        }
    }
}
}
