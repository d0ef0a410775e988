/*
 * Fetches all challenge states. It also holds the shared static updateChallenges, which every
 * challenge message uses to apply a ChallengeRefreshResponse to the locations before its own
 * callback runs.
 */
using System;
using System.Collections.Generic;
namespace ClientConnection
{
	public class MessageChallengeRefresh:MessageQuery<ChallengeRefresh,ChallengeRefreshResponse>
	{
		private Action onResponse;
		public MessageChallengeRefresh(Action onResponse = null):base(EnumTypes.EMessageCode.ChallengeRefresh,EnumTypes.EMessageCode.ChallengeRefreshResponse)
		{
			this.onResponse = onResponse;
			m_data = new ChallengeRefresh ();
		}
		
		protected override void HandleExpectedResponse( ChallengeRefreshResponse msg )
		{
			updateChallenges (msg);
			if(this.onResponse != null)
			{
				this.onResponse.Invoke();
			}
		}

		/// <summary>
		/// Replaces each listed location's challenge state, and leaves locations that are not in
		/// the reply unchanged. It then dispatches one ChallengeUpdate event for the whole batch.
		/// </summary>
		public static void updateChallenges(ChallengeRefreshResponse msg)
		{
			foreach(ChallengeState challenge in msg.challenges)
			{
				// The indexer throws if the server names a location id that is not in
				// Location.Dictionary. In that case the locations earlier in the list are already
				// updated and no event is sent.
				Locations.Location location = Locations.Location.Dictionary[challenge.locationId];
				location.state.challengeState = new Locations.ChallengeState(challenge);
			}
			Model.GameContext.Get.localGameEvents.dispatchEvent(new Model.GameEvent_ChallengeUpdate());
			// Cleared only after the event is dispatched, so listeners still see the flag's old
			// value.
			Locations.ChallengeState.deadlineRefreshSent = false;
		}
		
	}
}
