/*
 * Asks the server to accept the mailbox messages with the given ids and hands the resulting player
 * state to a callback. The reply is parsed into the player model before the callback runs. With
 * the server disabled, the constructor answers itself with a null reply.
 */
using System.Collections.Generic;
using System.Linq;
namespace ClientConnection
{
public class MessageAcceptMessagesFromMailbox:MessageQuery<RequestAcceptMessagesFromMailbox,PlayerResponse>
{
    public delegate void OnSuccess(PlayerResponse response);
    OnSuccess m_onSuccess;
    public MessageAcceptMessagesFromMailbox(List<int> ids, OnSuccess onSuccess):base(EnumTypes.EMessageCode.RequestAcceptMessagesFromMailbox, EnumTypes.EMessageCode.PlayerResponse)
    {
        m_onSuccess = onSuccess;
        m_data = new RequestAcceptMessagesFromMailbox ();
        // Copies the list into the request's array, so later changes to the caller's list do not
        // reach the request.
        m_data.messages = ids.ToArray();

        if (StartGame.Get.disableServer)
        {
            // Runs immediately in the constructor, so in offline mode the callback fires before
            // the caller gets the instance back.
            HandleExpectedResponse(null);
        }
    }
    
    protected override void HandleExpectedResponse( PlayerResponse msg )
    {
        ObjectDumper.log(msg);
        // The null check exists for the offline path, which passes no reply. In that case nothing
        // is parsed and the callback receives null.
        if (msg != null)
        {
            ParsePlayerResponse.parse(msg);
        }

        if (m_onSuccess != null)
        {
            m_onSuccess(msg);
        }
    }
}
}
