/*
 * Asks the server to use a ticket for a location and applies the returned player state to the
 * local model through ParsePlayerResponse.
 */
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    using Extensions = Extensions.Extensions;

    public class MessageUseTicketRequest : MessageQuery<UseTicketRequest, PlayerResponse>
    {
        public MessageUseTicketRequest(Locations.Location location) : base(EMessageCode.UseTicketRequest, EMessageCode.PlayerResponse)
        {
            m_data = new UseTicketRequest
            {
                locationId = location.Id,
            };
        }

        protected override void HandleExpectedResponse( PlayerResponse msg )
        {
            ParsePlayerResponse.parse(msg);
        }
    }
}
