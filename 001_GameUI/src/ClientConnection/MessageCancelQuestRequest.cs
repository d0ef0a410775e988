
/*
 * Cancels the current quest. The server's missions state is then written into the model, and a
 * location-state-changed event tells listeners to refresh.
 */
namespace ClientConnection
{
	public class MessageCancelQuestRequest:MessageQuery<CancelQuestRequest,MissionsStateMessage>
	{
		public MessageCancelQuestRequest():base(EnumTypes.EMessageCode.CancelQuestRequest,EnumTypes.EMessageCode.MissionsStateMessage)
		{
			m_data = new CancelQuestRequest ();
			
			if (StartGame.Get.disableServer)
			{
				MissionsStateMessage msg = new MissionsStateMessage();
				// Offline mode feeds an empty missions message through ToModel, just as a real
				// reply would go.
				HandleExpectedResponse(msg);
			}
		}

		protected override void HandleExpectedResponse( MissionsStateMessage response )
		{
			Extensions.Extensions.ToModel (response);

			// Dispatched after ToModel, so listeners see the model already updated.
			Model.GameContext.Get.localGameEvents.dispatchEvent (new Model.GameEvent_LocationStateChanged ());
		}
	}
}
