/*
 * Activates one task of a location's challenge. On reply it queues a fresh player query and then
 * applies the returned challenge states through the shared updateChallenges.
 */
namespace ClientConnection
{
public class MessageChallengeActivateTask:MessageQuery<ChallengeActivateTask,ChallengeRefreshResponse>
{
	public MessageChallengeActivateTask(int locationId, int taskId):base(EnumTypes.EMessageCode.ChallengeActivateTask,EnumTypes.EMessageCode.ChallengeRefreshResponse)
    {
		m_data = new ChallengeActivateTask ();
        m_data.locationId = locationId;
        m_data.taskId = taskId;
    }
    
    protected override void HandleExpectedResponse( ChallengeRefreshResponse msg )
    {
        // Only asks for the player again here. The player reply is handled later by MessagePlayer,
        // not inside this handler.
        Network.AskQuery(new MessagePlayer(null));
        MessageChallengeRefresh.updateChallenges(msg);
    }
}
}
