/*
 * Sends the Apple Game Center id to bind to the player. The okay reply is not acted on. With the
 * server disabled, the constructor handles a locally made okay reply, which also does nothing.
 */
using Model;

namespace ClientConnection
{
public class MessageBindPlayerToAppleGameCenter:MessageQuery<BindPlayerToAppleGameCenter,OkayResponse>
{
	public MessageBindPlayerToAppleGameCenter(string agcId):base(EnumTypes.EMessageCode.BindPlayerToAppleGameCenter,EnumTypes.EMessageCode.OkayResponse)
    {
		Log.Info("MessageBindPlayerToAppleGameCenter", Log.ECategory.DEFAULT);
		m_data = new BindPlayerToAppleGameCenter ();
		m_data.agcId = agcId;

		if (StartGame.Get.disableServer)
		{
			OkayResponse okayResponse = new OkayResponse();
			// Offline path: a blank reply goes through the same handler as a real reply would.
			HandleExpectedResponse (okayResponse);
		}
    }

	protected override void HandleExpectedResponse( OkayResponse response )
	{
	}
}
}
