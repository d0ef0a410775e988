/*
 * Asks the server to unlock a gate at a location; on an okay reply, it requests the location's
 * region state.
 */
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    using Extensions = Extensions.Extensions;

    public class MessageUnlockGateRequest : MessageQuery<UnlockGateRequest, OkayResponse>
    {
        private Locations.Location m_location;

        public MessageUnlockGateRequest(Locations.Location location)
            : base(EMessageCode.UnlockGateRequest, EMessageCode.OkayResponse)
        {
            m_location = location;
            m_data = new UnlockGateRequest
                {
                    locationId = location.Id,
                };

            // With the server disabled, the success handler runs right away, so the region state
            // request is issued from this constructor.
            if (StartGame.Get.disableServer)
            {
                this.HandleExpectedResponse(new OkayResponse());
            }
        }

        protected override void HandleExpectedResponse(OkayResponse msg)
        {
            Network.AskQuery(new MessageRegionState(m_location.Region, null));
        }
    }
}
