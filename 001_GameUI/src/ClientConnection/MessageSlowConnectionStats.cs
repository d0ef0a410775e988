/*
 * Reports two timeout counts, one for hunts and one for other play. When the server acknowledges
 * them, both counters stored in PlayerPrefs under these keys are reset to zero.
 */
using ClientConnection;
using UnityEngine;
using ClientConnection.EnumTypes;

namespace ClientConnection
{
    public class MessageSlowConnectionStats : MessageQuery<SlowConnectionStats, OkayResponse>
    {
        public MessageSlowConnectionStats(int duringHunt, int other) 
            : base(EMessageCode.SlowConnectionStats, EMessageCode.OkayResponse)
        {
            m_data = new SlowConnectionStats()
            {
                duringHunt = duringHunt,
                other = other,
            };
        }

        public static string HUNT_TIMEOUTS_NUM = "huntTimeoutsNum";
        public static string TIMEOUTS_NUM = "timeoutsNum"; 

        protected override void HandleExpectedResponse(OkayResponse msg)
        {
            // The counters are reset only here, on an okay reply, so without that reply the stored
            // counts stay as they were.
            PlayerPrefs.SetInt(TIMEOUTS_NUM, 0);
            PlayerPrefs.SetInt(HUNT_TIMEOUTS_NUM, 0);
        }
    }
}
