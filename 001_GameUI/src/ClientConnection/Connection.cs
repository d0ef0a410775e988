/*
 * Matches requests to replies over a packet connection. Each sent query gets a positive serial,
 * and a packet carrying the negated serial is its answer; other incoming packets are
 * server-initiated queries, which are answered the same way. Incoming packets are drained into two
 * queues that callers poll through getAnswer and getQuery. A send-time queue drives the
 * slow-connection indicator and the timeout. Calling reconnect and then resetAfterReconnect
 * resends whatever is still unanswered.
 */
using System;
using System.Net.Sockets;
using System.Collections.Generic;

using BasicTypes;
using ClientConnection;
using TrafficLoggers;

using UnityEngine;

namespace ClientConnection
{
	public class Connection
	{
        private int m_ping = 0;
        private int m_ping_interval = 0;
        /// <summary>
        /// Like every time kept here, this is in Ticks units: a pending query counts as timed out
        /// after 60 seconds.
        /// </summary>
        private long m_timeout = 60 * Ticks.s;
        /// <summary>
        /// Age after which a pending query shows the slow-connection indicator;
        /// setSlowConnectionTimeout replaces it.
        /// </summary>
        private Int64 m_slowConnection = 4 * Ticks.s;
        private PacketConnection m_packet_connection;
        /// <summary>
        /// Starts at 1 so every negated serial is below zero, which is how processPackets tells
        /// answers from server queries.
        /// </summary>
        private int m_current_serial = 1;

		// data for queries
		private Dictionary<int, SentQueryPackage> m_sent_queries = new Dictionary<int, SentQueryPackage>();
        /// <summary>
        /// Send times paired with serials, oldest first. Entries stay after their query is answered
        /// and are dropped lazily by checkTimeOuts.
        /// </summary>
        private Queue<Pair<Int64, int>> m_sent_queries_time = new Queue<Pair<Int64, int>>();
        private Queue<Answer> m_answers = new Queue<Answer>();
        private Queue<ConnectionServerQuery> m_server_queries = new Queue<ConnectionServerQuery>();

        /// <summary>
        /// Query types that get extra time before the slow-connection indicator appears.
        /// </summary>
        private HashSet<System.Type> extendTimeoutsOf;
        private long? m_lastQueryTime = null;
        private string m_host;
        private int m_port;

        public Connection(string hhost, int pport, ITcpConnection.OnConnectionBroken onConnectionBroken)
		{
            extendTimeoutsOf = new HashSet<System.Type>();
            extendTimeoutsOf.Add(typeof(MessageQuestTimeLimitExceededRequest));
            extendTimeoutsOf.Add(typeof(MessageSpawnRequest));
            extendTimeoutsOf.Add(typeof(MessageDisposeAnimalRequest));
            extendTimeoutsOf.Add(typeof(MessageRefreshDailyQuest));
            extendTimeoutsOf.Add(typeof(MessageRequestUpdateTutorial));
            

			m_packet_connection = new TcpPacketConnection(hhost, pport, onConnectionBroken);
            m_host = hhost;
            m_port = pport;
		}

        public string errorMessage()
        {
            return m_packet_connection.errorMessage();
        }

        public int waiting_queries
        {
            get { return m_sent_queries.Count; }
        }

        public void update()
        {
            m_packet_connection.update();
        }

        public ConnectionStatus getStatus()
        {
            return m_packet_connection.getStatus();
        }

        public void connect()
        {
            m_packet_connection.connect();
        }

        public void disconnect()
        {
            m_packet_connection.disconnect();
            // Pending queries and queued packets are dropped so nothing from the old session is
            // matched later.
            m_sent_queries.Clear();
            m_sent_queries_time.Clear();
            m_answers.Clear();
            m_server_queries.Clear();
        }

        public void setSlowConnectionTimeout(float seconds)
        {
            this.m_slowConnection = (Int64)(seconds * Ticks.s);
        }

        private void timeout()
        {
            StartGame.crash(StartGame.CrashType.CONNECTION_TIMEOUT, "Connection timeout", true);
        }

        private void checkTimeOuts()
        {
            Int64 current_time = Ticks.getTicks();
            // Only the front entry is examined on each pass. Later entries were sent later, so the
            // walk stops at the first pending query still under the timeout.
            while (m_sent_queries_time.Count > 0)
            {
                Pair<Int64, int> query_time = m_sent_queries_time.Peek();
                Int64 passed = current_time - query_time.first;

                if (!m_sent_queries.ContainsKey(query_time.second))
                {
                    // The front entry was already answered, so the indicator is hidden and the
                    // next entry is examined.
                    SlowConnection.get.setVisible(false);
                    m_sent_queries_time.Dequeue();
                }
                else
                {
                    if (passed > m_slowConnection)
                    {
                        Query query = m_sent_queries[query_time.second].m_query;

                        // With the default 4 s threshold, an ordinary query pending for 5 s shows
                        // the indicator, while a listed type must pass the threshold plus 3.0.
                        if (!extendTimeoutsOf.Contains(query.GetType()) || passed > m_slowConnection + 3.0)
                        {
                            SlowConnection.get.setVisible(true);
                        }
                    }

                    if (passed > m_timeout)
                    {
                        // With no network at all, the pending query types are logged and
                        // StartGame.crash is called with CONNECTION_TIMEOUT; otherwise StartGame
                        // is flagged to reconnect.
                        if (Application.internetReachability.Equals(NetworkReachability.NotReachable))
                        {
                            foreach (KeyValuePair<int, SentQueryPackage> kvp in m_sent_queries)
                            {
                                Log.Error(kvp.Value.m_query.GetType().ToString());
                            }

                            timeout();
                        }
                        else
                        {
                            StartGame.Get.reconnecting = true;
                            break;
                        }
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }

        public void processPackets()
        {
            Packet packet;
            while ((packet = m_packet_connection.getPacket()) != null)
            {
                // Negative serials are answers to this client; zero or positive ones are queries
                // from the server.
                if (packet.serial < 0)
                {
                    gotAnswer(packet);
                }
                else
                {
                    gotServerQuery(packet);
                }
            }
            checkTimeOuts();
        }

        protected void gotAnswer(Packet answer)
        {
            SocketsTrafficLogger.Get.registerAnswerForQuery(answer);

            if (answer.code == 4093)
            {
                Debug.Log("Got reconnect response: " + answer.data);
            }

            RawMessage received = new RawMessage(answer.code, answer.data);

            // Answer serial -7 belongs to query 7. Removing it from the pending map lets
            // checkTimeOuts discard its time entry.
            if (m_sent_queries.ContainsKey(answer.serial * (-1)))
            {
                m_answers.Enqueue(new Answer(received, m_sent_queries[answer.serial * (-1)].m_query));
                m_sent_queries.Remove(answer.serial * (-1));
            }
            else
            {
                Debug.Log("Got unknown answer code: " + answer.serial);
            }
        }

        protected void gotServerQuery(Packet query)
        {
            SocketsTrafficLogger.Get.registerNotification(query);
            m_server_queries.Enqueue(new ConnectionServerQuery(query, this));
        }

        public long? LastQueryTime { get { return m_lastQueryTime; } }

		public void askQuery(Query new_query)
		{
            int serial = m_current_serial++;
            askQuery(new_query, serial);
		}

        public void askQuery(Query new_query, int serial)
        {
            // Incoming packets are handled before the new query is registered.
            processPackets();

			RawMessage raw = new_query.getMessage();

            // A spoofed query never reaches the socket. Its fabricated answer is registered and
            // consumed at once, so it lands in the answer queue as if it had been received. A null
            // spoofed answer leaves nothing pending.
            if (new_query.spoofAnswer())
            {
                Pair<int, byte[]> spoof_answer = new_query.getSpoofedAnswer();
                if (spoof_answer != null)
                {
                    Packet spoofed_packet = new Packet(spoof_answer.first, -serial, spoof_answer.second);
                    m_sent_queries.Add(serial, new SentQueryPackage(new_query));
                    m_sent_queries_time.Enqueue(new Pair<long, int>(Ticks.getTicks(), serial));
                    gotAnswer(spoofed_packet);
                }
            }
            else
            {
                Packet packet = new Packet(raw.m_code, serial, raw.m_data);
                m_packet_connection.sendPacket(packet);

                // Dictionary.Add throws if this serial is still pending.
                m_sent_queries.Add(serial, new SentQueryPackage(new_query));
                m_lastQueryTime = Ticks.getTicks();
                m_sent_queries_time.Enqueue(new Pair<long, int>(m_lastQueryTime.Value, serial));
                SocketsTrafficLogger.Get.registerQuery(packet);
            }

            if (new_query.spoofServerQueries())
            {
                List<Pair<int, byte[]>> spoofedIncomingPackets = new_query.getSpoofedServerQueries();
                if (spoofedIncomingPackets != null)
                {
                    foreach (var spoofedQuery in spoofedIncomingPackets)
                    {
                        // Serial 100000 is positive, so these fabricated packets are queued as
                        // server queries.
                        Packet spoofedPacket = new Packet(spoofedQuery.first, 100000, spoofedQuery.second);
                        gotServerQuery(spoofedPacket);
                    }
                }
            }
        }

        protected void sendResponse(Packet packet)
        {
            m_packet_connection.sendPacket(packet);
        }

        /// <summary>
        /// Drains incoming packets first, then returns the oldest queued answer, or null when none
        /// is queued.
        /// </summary>
        public Answer getAnswer()
		{
            processPackets();

			if (m_answers.Count == 0)
			{
				return null;
			}
			return m_answers.Dequeue();
		}

        /// <summary>
        /// Same pattern as getAnswer, for server-initiated queries.
        /// </summary>
        public ConnectionServerQuery getQuery()
        {
            processPackets();

            if (m_server_queries.Count == 0)
            {
                return null;
            }
            return m_server_queries.Dequeue();
        }

		public int getLag()
		{
            return 0;
        }

        /// <summary>
        /// Gives up the packet connection for a new one to the same server; once it is up,
        /// resetAfterReconnect asks the unanswered queries again.
        /// </summary>
        public void reconnect()
        {
            m_packet_connection.disconnect();
            m_packet_connection = new TcpPacketConnection(m_host, m_port, null);
            m_packet_connection.connect();
        }

        public void resetAfterReconnect()
        {
            // The old map is swapped out so re-asking under the same serials does not collide in
            // Add. Resending also records fresh send times, which restarts every timeout.
            m_sent_queries_time.Clear();

            Dictionary<int, SentQueryPackage> sent = m_sent_queries;
            m_sent_queries = new Dictionary<int, SentQueryPackage>();

            foreach (var kvp in sent)
            {
                askQuery(kvp.Value.m_query, kvp.Key);
            }
        }

        /// <summary>
        /// Wraps the sent query so the answer can be paired with it.
        /// </summary>
        private struct SentQueryPackage
        {
            public Query m_query;

            public SentQueryPackage(Query query)
            {
                this.m_query = query;
            }
        }

        public class ConnectionServerQuery :  ServerQuery
        {
            private Connection m_connection;
            private int m_serial;

            public Packet m_packet;

            public ConnectionServerQuery(Packet packet, Connection c)
            {
                m_connection = c;
                m_serial = packet.serial;
                m_packet = packet;
            }

            /// <summary>
            /// Replies with the negated serial of the server's query, mirroring how this client
            /// recognises answers to its own queries.
            /// </summary>
            public override void answer(RawMessage answer)
            {
                m_connection.sendResponse(new Packet(answer.m_code, m_serial * (-1), answer.m_data));
            }
        }
	}
}
