/*
 * Asks the server to delete messages from the inbox, sending a count rather than ids. The okay
 * reply is logged and passed to a callback.
 */
namespace ClientConnection
{
public class MessageDeleteMessagesFromInboxRequest:MessageQuery<DeleteMessagesFromInboxRequest,OkayResponse>
{
    public delegate void OnSuccess(OkayResponse response);
    OnSuccess m_onSuccess;

	public MessageDeleteMessagesFromInboxRequest(int num, OnSuccess a_onSuccess):base(EnumTypes.EMessageCode.DeleteMessagesFromInboxRequest,EnumTypes.EMessageCode.OkayResponse)
    {
        m_onSuccess = a_onSuccess;
		m_data = new DeleteMessagesFromInboxRequest ();
		m_data.num = num;
		if (StartGame.Get.disableServer)
		{
			// Offline mode answers at once with a new OkayResponse, so the callback runs before
			// the constructor returns.
			HandleExpectedResponse (new OkayResponse());
		}
    }
    
    protected override void HandleExpectedResponse( OkayResponse response )
    {
        ObjectDumper.log(response);
        if (m_onSuccess != null)
        {
            m_onSuccess(response);
        }
    }
}
}
