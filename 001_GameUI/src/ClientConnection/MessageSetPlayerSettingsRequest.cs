/*
 * Sends the player's current settings, taken from GameSettingsManager and converted by toServer.
 * On the player reply it parses the reply and dispatches a location-changed event that names no
 * locations.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using GameSettings;
using Model;

namespace ClientConnection
{
    public class MessageSetPlayerSettingsRequest : MessageQuery<SetPlayerSettingsRequest, PlayerResponse>
    {
        public MessageSetPlayerSettingsRequest() : base(EMessageCode.SetPlayerSettingsRequest, EMessageCode.PlayerResponse)
        {
            Log.Info("MessageSetPlayerSettingsRequest");
            m_data = new SetPlayerSettingsRequest()
            {
                settings = GameSettingsManager.Get.m_settings.toServer()
            };

            // With the server disabled, the handler runs at once on an empty PlayerResponse while
            // still inside the constructor, so parsing and the event happen without any network
            // reply.
            if (StartGame.Get.disableServer)
            {
                PlayerResponse playerResponse = new PlayerResponse();
                HandleExpectedResponse(playerResponse);
            }
        }

        protected override void HandleExpectedResponse(PlayerResponse response)
        {
            ParsePlayerResponse.parse(response);

            GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_LocationStateChanged());
        }
    }
}
