/*
 * Two wrappers for backend messages that each turn a location id into a Location through
 * Location.Dictionary; fromBackend fills an existing instance rather than returning a new one.
 */
using System.Collections.Generic;
using ClientConnection;
using Locations;

namespace Inbox {

    public class GateItemRequest {
        public Location location;

        public GateItemRequest() {
        }

        public void fromBackend(ClientConnection.GateItemRequest msg) {
            location = Location.Dictionary[msg.locationId];
        }
    }

    public class GateItemResponse {
        public Location location;

        public GateItemResponse() {
        }

        public void fromBackend(ClientConnection.GateItemResponse msg) {
            location = Location.Dictionary[msg.locationId];
        }
    }
}
