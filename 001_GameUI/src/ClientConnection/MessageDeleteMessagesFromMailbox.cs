/*
 * Deletes the mailbox messages with the given ids and passes the okay reply to a callback. With
 * the server disabled, a local okay reply is handled immediately.
 */
using System.Collections.Generic;
using System.Linq;
namespace ClientConnection
{
public class MessageDeleteMessagesFromMailbox:MessageQuery<RequestDeleteMessagesFromMailbox,OkayResponse>
{
    public delegate void OnSuccess(OkayResponse response);
    OnSuccess m_onSuccess;

	public MessageDeleteMessagesFromMailbox(List<int> ids, OnSuccess onSuccess):base(EnumTypes.EMessageCode.RequestDeleteMessagesFromMailbox,EnumTypes.EMessageCode.OkayResponse)
    {
        m_onSuccess = onSuccess;
		m_data = new RequestDeleteMessagesFromMailbox ();
		// ids must not be null. The list is copied to an array, so later edits by the caller don't
		// affect the request.
		m_data.messages = ids.ToArray();

		if (StartGame.Get.disableServer)
		{
			// Runs during construction, so the offline callback fires before the caller holds the
			// instance.
			HandleExpectedResponse (new OkayResponse());
		}
    }
    
    protected override void HandleExpectedResponse( OkayResponse msg )
    {
        ObjectDumper.log(msg);
        if (m_onSuccess != null)
        {
            m_onSuccess(msg);
        }
    }
}
}
