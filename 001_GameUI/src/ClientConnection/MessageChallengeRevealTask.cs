/*
 * Reveals one task of a location's challenge. The reply's challenge states then replace those held
 * by the matching locations.
 */
namespace ClientConnection
{
public class MessageChallengeRevealTask:MessageQuery<ChallengeRevealTask,ChallengeRefreshResponse>
{
	public MessageChallengeRevealTask(int locationId, int taskId):base(EnumTypes.EMessageCode.ChallengeRevealTask,EnumTypes.EMessageCode.ChallengeRefreshResponse)
    {
		m_data = new ChallengeRevealTask ();
        m_data.locationId = locationId;
        m_data.taskId = taskId;
    }
    
    protected override void HandleExpectedResponse( ChallengeRefreshResponse msg )
    {
        // Uses the shared updater, which also raises the challenge update event.
        MessageChallengeRefresh.updateChallenges(msg);
    }
}
}
