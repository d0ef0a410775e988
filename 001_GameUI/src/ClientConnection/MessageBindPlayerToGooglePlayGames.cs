/*
 * Sends the Google Play Games id to bind to the player. The okay reply is ignored by its empty
 * handler. With the server disabled, the constructor passes a locally built okay reply through
 * that same handler.
 */
using Model;

namespace ClientConnection
{
	public class MessageBindPlayerToGooglePlayGames:MessageQuery<BindPlayerToGooglePlayGames,OkayResponse>
	{
		public MessageBindPlayerToGooglePlayGames(string gpgId):base(EnumTypes.EMessageCode.BindPlayerToGooglePlayGames,EnumTypes.EMessageCode.OkayResponse)
		{
			global::Log.Info("MessageBindPlayerToGooglePlayGames", Log.ECategory.DEFAULT);
			m_data = new BindPlayerToGooglePlayGames ();
			m_data.gpgId = gpgId;
			
			if (StartGame.Get.disableServer)
			{
				OkayResponse okayResponse = new OkayResponse();
				// A real OkayResponse is built here rather than passing null, so the handler never
				// sees a null reply.
				HandleExpectedResponse (okayResponse);
			}
		}
		
		protected override void HandleExpectedResponse( OkayResponse response )
		{

		}
	}
}
