/*
 * Reactivates a location's challenge. The flag sent with it decides whether the challenge fails
 * permanently. The reply's challenge states replace those held by the locations.
 */
namespace ClientConnection
{
public class MessageChallengeReactivateChallenge:MessageQuery<ChallengeReactivateChallenge,ChallengeRefreshResponse>
{
	public MessageChallengeReactivateChallenge(int locationId, bool fail):base(EnumTypes.EMessageCode.ChallengeReactivateChallenge,EnumTypes.EMessageCode.ChallengeRefreshResponse)
    {
		m_data = new ChallengeReactivateChallenge ();
        m_data.locationId = locationId;
        // Sent as failPermanently; passing true asks the server to fail the challenge for good
        // rather than reactivate it.
        m_data.failPermanently = fail;
    }
    
    protected override void HandleExpectedResponse( ChallengeRefreshResponse msg )
    {
        MessageChallengeRefresh.updateChallenges(msg);
    }
}
}
