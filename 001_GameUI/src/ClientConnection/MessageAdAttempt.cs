/*
 * Reports an ad placement and whether showing the ad succeeded. The server's okay reply carries
 * nothing that the client acts on.
 */
namespace ClientConnection
{
public class MessageAdAttempt:MessageQuery<AdAttempt,OkayResponse>
{
	public delegate void OnSuccess();

	public MessageAdAttempt(string placement, bool success):base(EnumTypes.EMessageCode.AdAttempt,EnumTypes.EMessageCode.OkayResponse)
    {
		m_data = new AdAttempt();
		m_data.placement = placement;
		m_data.success = success;
	}

	protected override void HandleExpectedResponse(OkayResponse msg)
	{
	}
}
}
