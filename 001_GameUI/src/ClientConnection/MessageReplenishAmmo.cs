/*
 * Asks the server to replenish ammo for one weapon, named only by its integer id, and expects an
 * okay reply that needs no client-side handling.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageReplenishAmmo : MessageQuery<ReplenishAmmoRequest, OkayResponse>
    {
        
        public MessageReplenishAmmo(int weaponId)
            : base(EMessageCode.ReplenishAmmoRequest, EMessageCode.OkayResponse)
        {
            m_data = new ReplenishAmmoRequest()
            {
                weaponId = weaponId
            };
        }

        protected override void HandleExpectedResponse(OkayResponse msg)
        {
            // OK
        }
        
    }
}
