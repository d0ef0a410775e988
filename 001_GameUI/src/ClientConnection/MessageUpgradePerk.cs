/*
 * Requests a perk upgrade, paid with gold or not. On a player response it applies the player state
 * to the local model unless the server is disabled, then passes the perk id to the callback.
 */
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageUpgradePerk : MessageQuery<UpgradePerk, PlayerResponse>
    {
        public delegate void OnResponse( int perkId );

        private OnResponse m_callback;

        public MessageUpgradePerk(int perkId, bool useGold, OnResponse callback)
            : base(EMessageCode.UpgradePerk, EMessageCode.PlayerResponse)
        {
            m_data = new UpgradePerk
                {
                    perkId = perkId,
                    useGold = useGold,
                };
            m_callback = callback;
        }

        protected override void HandleExpectedResponse(PlayerResponse msg)
        {
            if( !StartGame.Get.disableServer )
            {
                ParsePlayerResponse.parse(msg);
            }

            if (m_callback != null)
            {
                // The perk id is read back from the request payload.
                m_callback(m_data.perkId);
            }
        }
    }
}
