/*
 * Requests a range of duels from start to stop, optionally only those still recruiting, logs the
 * reply and passes it unchanged to an optional callback.
 */
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Model;
using Locations;

namespace ClientConnection
{
    public class MessageRequestDuelsRange : MessageQuery<RequestDuelsRange, ResponseDuelsRange>
    {
        public delegate void OnResponse(ResponseDuelsRange response);
        private OnResponse m_callbackOnResponse = null;

        public MessageRequestDuelsRange(int start, int stop, bool recruitingOnly, OnResponse callbackOnResponse) : base(EMessageCode.RequestDuelsRange, EMessageCode.ResponseDuelsRange)
        {
            m_callbackOnResponse = callbackOnResponse;

            // The values are passed through as given; the stop argument goes into the request's
            // end field.
            m_data = new RequestDuelsRange
            {
                start = start,
                end = stop,
                recruiting = recruitingOnly,
            };
        }

        protected override void HandleExpectedResponse(ResponseDuelsRange msg)
        {
            ObjectDumper.log(msg);

            if (m_callbackOnResponse != null)
            { 
                m_callbackOnResponse(msg);
            }
        }
    }
}
