/*
 * Requests the state of all external events. The reply goes to the events manager, and then the
 * optional callback runs.
 */
using System;
namespace ClientConnection
{
	public class MessageExtEventsState:MessageQuery<ExtEventsStateRequest,ExtEventsStateResponse>
	{
		private Action onResponse;

		public MessageExtEventsState(Action onResponse = null) :base(EnumTypes.EMessageCode.ExtEventsStateRequest,EnumTypes.EMessageCode.ExtEventsStateResponse)
		{
			m_data = new ExtEventsStateRequest ();
			this.onResponse = onResponse;
		}
		protected override void HandleExpectedResponse( ExtEventsStateResponse msg )
		{
			// Runs before the callback, so the callback sees the manager's updated state.
			Model.GameContext.Get.extEventsManager.onStateUpdateMsg(msg);
			if (this.onResponse != null)
			{
				this.onResponse();
			}
		}
	}
}
