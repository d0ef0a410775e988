/*
 * Sends the given id string to the server as a registration request and expects an okay reply,
 * which carries nothing to act on, so the handler does nothing.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageRegisterOneSignalId : MessageQuery<RegisterOneSignalId, OkayResponse>
    {
        
        public MessageRegisterOneSignalId(string oneSignalId)
            : base(EMessageCode.RegisterOneSignalId, EMessageCode.OkayResponse)
        {
            m_data = new RegisterOneSignalId()
            {
                id = oneSignalId
            };
        }

        protected override void HandleExpectedResponse(OkayResponse msg)
        {
            // OK
        }
        
    }
}
