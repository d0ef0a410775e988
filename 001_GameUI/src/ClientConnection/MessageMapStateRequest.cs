/*
 * Requests the state of every region on the map and applies each region's state to its locations
 * through MessageRegionState's shared static method. It then dispatches one location-changed event
 * that lists every location touched. Offline, an empty reply yields no regions, so the event goes
 * out with an empty map.
 */
using System.Collections.Generic;
using UnityEngine;
using ClientConnection;
using ProtoBuf;
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageMapStateRequest : MessageQuery<MapStateRequest, MapStateResponse>
    {
        public MessageMapStateRequest()
            : base(EnumTypes.EMessageCode.MapStateRequest, EnumTypes.EMessageCode.MapStateResponse)
        {
            m_data = new ClientConnection.MapStateRequest();

            if (StartGame.Get.disableServer)
            {
                var answer = new ClientConnection.MapStateResponse();

                HandleExpectedResponse(answer);
            }
        }

        override protected void HandleExpectedResponse(ClientConnection.MapStateResponse msg)
        {
            ObjectDumper.log(msg);

            // One dictionary collects the changes from all regions; since Dictionary.Add throws on
            // a repeated key, a location id may appear in only one region of the reply.
            Dictionary<int, Locations.Location> changedLocations = new Dictionary<int, Locations.Location>();
            applyRegionStateToLocations(msg, changedLocations);			

			GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_LocationStateChanged() { m_changedLocations = changedLocations });
        }

        private void applyRegionStateToLocations(MapStateResponse msg, Dictionary<int, Locations.Location> changedLocations)
        {
            changedLocations.Clear();

            if (msg.regions != null)
            {
                foreach (var regionState in msg.regions)
                {
                    MessageRegionState.applyRegionStateToLocations(regionState, changedLocations);
                }
            }
        }
    }
}
