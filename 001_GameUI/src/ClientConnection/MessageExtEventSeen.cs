/*
 * Marks a set of external events as seen on the server. Once the server acknowledges, the events
 * manager marks everything as seen locally.
 */
namespace ClientConnection
{
	public class MessageExtEventSeen:MessageQuery<ExtEventSeen,OkayResponse>
	{
		public delegate void OnSuccess();

		public MessageExtEventSeen(int[] eventIds):base(EnumTypes.EMessageCode.ExtEventSeen,EnumTypes.EMessageCode.OkayResponse)
		{
			m_data = new ExtEventSeen ();
			m_data.eventId = eventIds;
		}
		protected override void HandleExpectedResponse( OkayResponse msg )
		{
			// markAllAsSeen takes no ids, so the local effect doesn't depend on which ids were
			// sent.
			Model.GameContext.Get.extEventsManager.markAllAsSeen ();
		}
	}
}
