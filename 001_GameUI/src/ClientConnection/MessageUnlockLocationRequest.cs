/*
 * Sends a bribe request for a location id. On an okay reply it marks that location unlocked
 * locally, dispatches a location-state-changed event that holds the location, and then calls the
 * optional callback.
 */
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    using Extensions = Extensions.Extensions;

    public class MessageUnlockLocationRequest : MessageQuery<BribeRequest, OkayResponse>
    {
        public delegate void OnResponse( );

        private OnResponse m_callbackOnResponse;
        private int m_idLocation;

        public MessageUnlockLocationRequest(int idLocation, OnResponse callbackOnResponse)
            : base(EMessageCode.BribeRequest, EMessageCode.OkayResponse)
        {
            m_idLocation = idLocation;
            m_callbackOnResponse = callbackOnResponse;

            m_data = new BribeRequest
            {
                idLocation = idLocation,
            };
        }

        /// <summary>
        /// The id is looked up with the indexer twice, with no check that it is present in
        /// Locations.Location.Dictionary.
        /// </summary>
        protected override void HandleExpectedResponse(OkayResponse answer)
        {
            // Update state
            Locations.Location.Dictionary[m_idLocation].state.m_locked = false;

            // Notify
            Model.GameEvent_LocationStateChanged evt_loc_state_ch = new Model.GameEvent_LocationStateChanged();
            evt_loc_state_ch.m_changedLocations.Add(m_idLocation, Locations.Location.Dictionary[m_idLocation]);
            Model.GameContext.Get.localGameEvents.dispatchEvent(evt_loc_state_ch);

            // The callback runs after the event is dispatched, so listeners have already seen the
            // unlocked state.
            if (m_callbackOnResponse != null)
            {
                m_callbackOnResponse();
            }
        }
    }
}
