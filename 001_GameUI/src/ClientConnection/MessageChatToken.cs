/*
 * Requests a chat token and passes the reply to a listener.
 */
namespace ClientConnection
{
public class MessageChatToken:MessageQuery<ChatTokenRequest,ChatTokenResponse>
{
    public delegate void OnSuccess(ChatTokenResponse response);
    /// <summary>
    /// Static and shared by every instance: each constructor overwrites it, and any reply calls
    /// whichever listener was set last.
    /// </summary>
    public static OnSuccess m_successListener;

    public MessageChatToken(OnSuccess successListener):base(EnumTypes.EMessageCode.ChatTokenRequest,EnumTypes.EMessageCode.ChatTokenResponse)
    {
        m_successListener = successListener;
        m_data = new ChatTokenRequest ();
    }
    
    protected override void HandleExpectedResponse( ChatTokenResponse msg )
    {
        if(m_successListener != null)
            m_successListener(msg);
    }
}
}
