/*
 * Joins an external event. The returned event state goes to the events manager first, and then the
 * optional callback receives the event id from the reply.
 */
using System;
namespace ClientConnection
{
	public class MessageExtEventJoin:MessageQuery<ExtEventJoin, ExtEventState>
	{
		private Action<int> onResponse;

		public MessageExtEventJoin(int eventId, Action<int> onResponse):base(EnumTypes.EMessageCode.ExtEventJoin, EnumTypes.EMessageCode.ExtEventState)
		{
			m_data = new ExtEventJoin ();
			m_data.eventId = eventId;
			this.onResponse = onResponse;
		}
		protected override void HandleExpectedResponse( ExtEventState msg )
		{
			Model.GameContext.Get.extEventsManager.onEventJoin(msg);
            if (this.onResponse != null)
            {
                // Uses the reply's eventId, which the caller can compare with the id it asked to
                // join.
                this.onResponse(msg.eventId);
            }
		}
	}
}
