/*
 * Asks the server to collect the prizes of one task at one location. When the reply arrives, the
 * success listener sees it first, and then a location-changed event is dispatched whose map names
 * only the location this request was built with.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;
using Locations;
using System.Collections.Generic;

namespace ClientConnection
{
    public class MessageRequestCollectAdventurePrizes : MessageQuery<CollectAdventurePrizesRequest, CollectAdventurePrizesResponse>
    {
        public delegate void OnSuccess(CollectAdventurePrizesResponse response);
        public static OnSuccess m_successListener = null;

        private Location m_location;
        
        public MessageRequestCollectAdventurePrizes(Location location, Missions.Task task, OnSuccess successListener) : base(EMessageCode.CollectAdventurePrizesRequest, EMessageCode.CollectAdventurePrizesResponse)
        {
            m_successListener = successListener;

            m_data = new CollectAdventurePrizesRequest();
            m_data.taskId = task.Id;
            m_data.locationId = location.Id;

            // Kept so that the reply handler can report which location changed; only its id goes
            // into the request.
            m_location = location;
        }

        protected override void HandleExpectedResponse(CollectAdventurePrizesResponse msg)
        {
            // The event below is dispatched even when no listener is set.
            if (m_successListener != null)
            { 
                m_successListener(msg);
            }

            // A one-entry map keyed by the location's id, for example {12: location}.
            Dictionary<int, Location> dict = new Dictionary<int, Location>();
            dict.Add(m_location.Id, m_location);
            
            GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_LocationStateChanged
                                                          {
                                                              m_changedLocations = dict,
                                                          });
        }
    }
}
