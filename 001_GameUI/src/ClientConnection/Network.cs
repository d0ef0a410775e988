using System.Collections.Generic;
using System.Linq;
using ClientConnection;
using LHNetwork;
using SocialConnection;
using UnityEngine;

/// <summary>
/// The game's link to the game server: one Connection over TCP to the host and port given in the
/// startup info. Callers everywhere reach it as Network (global namespace): createNetwork opens it,
/// AskQuery sends a query, update hands each answer back to its query and, once notifications are
/// enabled, each server notification to HandleServerNotifications; disposeNetwork closes it.
/// </summary>
public class Network
{
    private static Network m_instance = null;

    private Connection m_connection;
    private StartupInfo m_startupInfo;
    // Queries asked before the connection is up; they are sent in order once it is CONNECTED.
    private Queue<Query> m_waiting_queries = new Queue<Query>();
    private int m_playerId;
    private int m_sessionNo;
    private bool m_gameStarted = false;
    private bool m_enableNotifications = false;
    private bool m_reconnecting = false;

    private Network(StartupInfo startupInfo)
    {
        m_startupInfo = startupInfo;
        m_connection = new Connection(startupInfo.serverHost, startupInfo.serverPort, null);
        m_connection.connect();
        m_waiting_queries.Enqueue(init());
    }

    // The first request of a session; its reply sets playerId and sessionNo.
    private MessageInit init()
    {
        SocialProfile profile = m_startupInfo.playerSocialProfile;
        return new MessageInit(m_startupInfo.sessionId, m_startupInfo.lang,
            profile != null ? profile.Email : null,
            profile != null ? profile.Gender : ClientConnection.EnumTypes.PlayerGender.OTHER,
            Application.unityVersion);
    }

    /// <summary>
    /// Gives up a connection gone silent for a new one to the same server: once it is up, the
    /// queries left unanswered are asked again and the session is opened on it.
    /// </summary>
    public void reconnect()
    {
        m_connection.reconnect();
        m_waiting_queries = new Queue<Query>(m_waiting_queries.Prepend(init()));
        m_reconnecting = true;
    }

    public static Network instance
    {
        get { return m_instance; }
    }

    public static void createNetwork(StartupInfo startupInfo)
    {
        Log.Info("Connecting to " + startupInfo.serverHost + ":" + startupInfo.serverPort, Log.ECategory.NETWORK);
        m_instance = new Network(startupInfo);
    }

    public static void disposeNetwork()
    {
        if (m_instance != null)
        {
            m_instance.m_connection.disconnect();
            m_instance = null;
        }
    }

    /// <summary>
    /// Sends the query; its answer comes back to it through update. Without a network (the game
    /// runs without server) the query is not sent: such queries answer themselves when built.
    /// </summary>
    public static void AskQuery(Query query)
    {
        if (m_instance == null)
        {
            return;
        }

        m_instance.m_waiting_queries.Enqueue(query);
        m_instance.sendWaitingQueries();
    }

    public int playerId
    {
        get { return m_playerId; }
        set { m_playerId = value; }
    }

    public int sessionNo
    {
        get { return m_sessionNo; }
        set { m_sessionNo = value; }
    }

    public bool GameStarted
    {
        get { return m_gameStarted; }
        set { m_gameStarted = value; }
    }

    public bool enableNotifications
    {
        get { return m_enableNotifications; }
        set { m_enableNotifications = value; }
    }

    public StartupInfo startupInfo
    {
        get { return m_startupInfo; }
    }

    public ConnectionStatus getStatus()
    {
        return m_connection.getStatus();
    }

    public string getLogString()
    {
        return "network: " + m_connection.getStatus()
            + ", waiting queries: " + m_connection.waiting_queries
            + ", not sent yet: " + m_waiting_queries.Count
            + ", error: " + m_connection.errorMessage();
    }

    /// <summary>
    /// Called every frame: moves bytes in and out, then dispatches what arrived.
    /// </summary>
    public void update()
    {
        m_connection.update();

        // Before the connection is up (or once it broke) there is no stream to read from.
        if (m_connection.getStatus() != ConnectionStatus.CONNECTED)
        {
            return;
        }

        // After a reconnect the queries left unanswered are asked again (under their serials),
        // then the session is opened anew.
        if (m_reconnecting)
        {
            m_reconnecting = false;
            m_connection.resetAfterReconnect();
        }
        sendWaitingQueries();

        Answer answer;
        while ((answer = m_connection.getAnswer()) != null)
        {
            RichQuery query = answer.m_query as RichQuery;
            if (query != null)
            {
                query.handleAnswer(answer.m_reply);
            }
        }

        // Until the model has arrived, server notifications stay queued in the connection.
        if (m_enableNotifications)
        {
            Connection.ConnectionServerQuery serverQuery;
            while ((serverQuery = m_connection.getQuery()) != null)
            {
                HandleServerNotifications.handle(serverQuery.m_packet.code, serverQuery.m_packet.data);
            }
        }
    }

    private void sendWaitingQueries()
    {
        if (m_connection.getStatus() != ConnectionStatus.CONNECTED)
        {
            return;
        }

        while (m_waiting_queries.Count > 0)
        {
            m_connection.askQuery(m_waiting_queries.Dequeue());
        }
    }
}
