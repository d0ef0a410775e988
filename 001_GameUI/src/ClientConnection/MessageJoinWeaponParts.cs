/*
 * Asks the server to assemble a weapon from its parts. The player state in the reply is parsed
 * into the model unless the server is disabled, and then the callback gets the weapon id.
 */
using Model;
using ClientConnection.Extensions;

namespace ClientConnection
{
    public class MessageJoinWeaponParts : MessageQuery<ClientConnection.JoinWeaponParts, PlayerResponse>
    {
        public delegate void OnResponse(int weaponId);

        #region Protected interface

        private OnResponse m_callback;

        public MessageJoinWeaponParts(int weaponId, OnResponse callback)
            : base(EnumTypes.EMessageCode.JoinWeaponParts, EnumTypes.EMessageCode.PlayerResponse)
        {
            m_data = new ClientConnection.JoinWeaponParts
            {
                weaponId = weaponId
            };
			
			m_callback = callback;
		}
		
		override protected void HandleExpectedResponse(ClientConnection.PlayerResponse msg)
		{
			if(!StartGame.Get.disableServer)
			{
                ParsePlayerResponse.parse(msg);
			}

			if(m_callback != null)
			{
				// The id comes from the request, not from the reply, so the caller learns which
				// weapon it asked for.
				m_callback(m_data.weaponId);
			}
		}
		
		#endregion
    }
}
