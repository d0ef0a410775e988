/*
 * Sets a new custom name for the player. After logging the okay reply, it runs an optional
 * callback that takes no arguments.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageSetCustomName : MessageQuery<SetCustomNameRequest, OkayResponse>
    {
        public delegate void OnResponse();
        private OnResponse m_callback_on_response = null;

        public MessageSetCustomName(string name, OnResponse callback_on_response)
            : base(EMessageCode.SetCustomNameRequest, EMessageCode.OkayResponse)
        {
            m_callback_on_response = callback_on_response;
            m_data = new SetCustomNameRequest
            {
                newCustomName = name
            };
        }

        protected override void HandleExpectedResponse(OkayResponse msg)
        {
            ObjectDumper.log(msg);

            if (m_callback_on_response != null)
            {
                m_callback_on_response();
            }
        }
    }
}
