/*
 * Sends a dictionary of deferred link tracking parameters as an array of key-value pairs and logs
 * a line when the okay reply comes back.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientConnection;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageSetDeferredLinkTrackingParamsRequest : MessageQuery<SetDeferredLinkTrackingParams, OkayResponse>
    {
        public MessageSetDeferredLinkTrackingParamsRequest(Dictionary<string,string> parameters) : base(EMessageCode.SetDeferredLinkTrackingParams, EMessageCode.OkayResponse)
        {
            m_data = new SetDeferredLinkTrackingParams();
            // The array is sized to the key count and filled in the dictionary's enumeration
            // order. With two entries, indexes 0 and 1 are written and i ends at 2; an empty
            // dictionary yields an empty array.
            m_data.parameters = new SetDeferredLinkTrackingParams.KeyValue[parameters.Keys.Count];
            int i=0;
            foreach ( KeyValuePair<string, string> kv in parameters  )
            {
                SetDeferredLinkTrackingParams.KeyValue keyValue = new SetDeferredLinkTrackingParams.KeyValue();
                keyValue.key = kv.Key;
                keyValue.value = kv.Value;
                m_data.parameters[i] = keyValue;
                ++i;
            }
        }

        protected override void HandleExpectedResponse(OkayResponse msg)
        {
            UnityEngine.Debug.Log("MessageSetDeferredLinkTrackingParamsRequest got ok response");
        }
    }
}
