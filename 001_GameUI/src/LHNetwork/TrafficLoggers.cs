using System.Collections.Generic;
using ClientConnection;
using LHNetwork;
using UnityEngine;

namespace TrafficLoggers
{
    /// <summary>
    /// Keeps a line for each message that went over one channel; sendToLog writes them to the log,
    /// where the debug logger view shows them.
    /// </summary>
    public abstract class TrafficLogger
    {
        public struct Entry
        {
            public float time;
            public string text;
        }

        private List<Entry> m_entries = new List<Entry>();

        public List<Entry> entries
        {
            get { return m_entries; }
        }

        protected void register(string text)
        {
            m_entries.Add(new Entry { time = Time.realtimeSinceStartup, text = text });
        }

        protected static string format(Entry entry)
        {
            return entry.time.ToString("0.000") + " " + entry.text;
        }

        public virtual void sendToLog()
        {
            foreach (Entry entry in m_entries)
            {
                Debug.Log(format(entry));
            }
        }
    }

    public class SocketsTrafficLogger : TrafficLogger
    {
        private static SocketsTrafficLogger m_singleton = null;

        public static SocketsTrafficLogger Get
        {
            get
            {
                if (m_singleton == null)
                {
                    m_singleton = new SocketsTrafficLogger();
                }
                return m_singleton;
            }
        }

        public void registerQuery(Packet packet)
        {
            register("socket query code " + packet.code + ", serial " + packet.serial + ", " + packet.data.Length + " bytes");
        }

        public void registerAnswerForQuery(Packet packet)
        {
            register("socket answer code " + packet.code + ", serial " + packet.serial + ", " + packet.data.Length + " bytes");
        }

        public void registerNotification(Packet packet)
        {
            register("socket notification code " + packet.code + ", " + packet.data.Length + " bytes");
        }
    }

    public class HttpTrafficLogger : TrafficLogger
    {
        private static HttpTrafficLogger m_singleton = null;

        public static HttpTrafficLogger Get
        {
            get
            {
                if (m_singleton == null)
                {
                    m_singleton = new HttpTrafficLogger();
                }
                return m_singleton;
            }
        }

        public void registerQuery(HttpQuery query)
        {
            register("http query " + query.url);
        }

        public void registerAnswerForQuery(KeyValuePair<HttpQuery, WWW> queryAndAnswer)
        {
            register("http answer " + queryAndAnswer.Key.url
                + (queryAndAnswer.Value.error != null ? ", error: " + queryAndAnswer.Value.error : ""));
        }
    }

    /// <summary>
    /// Asset bundle downloads; nothing registers one yet, so its log is empty.
    /// </summary>
    public class BundlesTrafficLogger : TrafficLogger
    {
        private static BundlesTrafficLogger m_singleton = null;

        public static BundlesTrafficLogger Get
        {
            get
            {
                if (m_singleton == null)
                {
                    m_singleton = new BundlesTrafficLogger();
                }
                return m_singleton;
            }
        }
    }

    /// <summary>
    /// The lines of every other logger, in the order of their time.
    /// </summary>
    public class AllTrafficLogger : TrafficLogger
    {
        private static AllTrafficLogger m_singleton = null;

        public static AllTrafficLogger Get
        {
            get
            {
                if (m_singleton == null)
                {
                    m_singleton = new AllTrafficLogger();
                }
                return m_singleton;
            }
        }

        public override void sendToLog()
        {
            List<Entry> all = new List<Entry>();
            all.AddRange(SocketsTrafficLogger.Get.entries);
            all.AddRange(HttpTrafficLogger.Get.entries);
            all.AddRange(BundlesTrafficLogger.Get.entries);
            all.Sort((a, b) => a.time.CompareTo(b.time));
            foreach (Entry entry in all)
            {
                Debug.Log(format(entry));
            }
        }
    }
}
