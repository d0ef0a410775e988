/*
 * Asks the server how a portal account and an Apple Game Center id are bound to each other, and
 * passes the reply to a listener. With the server disabled, a blank reply is made locally and
 * handled during construction.
 */
using Model;
namespace ClientConnection
{
public class MessageGetAppleGameCenterBindInfo:MessageQuery<GetAppleGameCenterBindInfo,ResponseAppleGameCenterBindInfo>
{
	public delegate void OnResponse(ResponseAppleGameCenterBindInfo response);
	OnResponse m_listener;
	
	public MessageGetAppleGameCenterBindInfo(string portalId, string agcId, OnResponse listener):base(EnumTypes.EMessageCode.GetAppleGameCenterBindInfo,EnumTypes.EMessageCode.ResponseAppleGameCenterBindInfo)
    {
		Log.Info("MessageGetAppleGameCenterBindInfo", Log.ECategory.DEFAULT);
		m_listener = listener;
		m_data = new GetAppleGameCenterBindInfo ();
		m_data.portalId = portalId;
		m_data.agcId = agcId;
		
		if (StartGame.Get.disableServer)
		{
			ResponseAppleGameCenterBindInfo response = new ResponseAppleGameCenterBindInfo();
			// The offline reply uses empty strings rather than nulls for both binding fields and
			// the password, so listeners can read them without a null check.
			response.agcBindedToPortalId = string.Empty;
			response.portalBindedToAgcId = string.Empty;
			response.password = string.Empty;
			// Runs during construction, so in offline mode the listener fires before the caller
			// gets the instance.
			HandleExpectedResponse (response);
		}
    }

	protected override void HandleExpectedResponse( ResponseAppleGameCenterBindInfo response )
	{
		// A null listener is allowed; the reply is then dropped.
		if (m_listener != null) {
			m_listener (response);
		}
	}
}
}
