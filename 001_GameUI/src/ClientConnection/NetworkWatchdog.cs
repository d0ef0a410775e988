using ClientConnection;
using UnityEngine;

/// <summary>
/// Watches the connection of Network.instance: sends a keep-alive ping every pingInterval seconds
/// of the startup info while connected (each answer moves StartGame.pingExpireTs on), and reports
/// once when a connection that was up breaks; a connection gone silent is given up for a new one.
/// </summary>
public class NetworkWatchdog
{
    private float m_nextPingTime;
    private bool m_wasConnected = false;
    private bool m_brokenReported = false;

    public NetworkWatchdog()
    {
        m_nextPingTime = Time.realtimeSinceStartup;
    }

    public void update()
    {
        ConnectionStatus status = Network.instance.getStatus();

        if (status == ConnectionStatus.CONNECTED)
        {
            m_wasConnected = true;

            // A query has waited past the connection's timeout while the network is reachable:
            // the connection has gone silent. A new one is opened while the player is told.
            if (StartGame.Get.reconnecting)
            {
                StartGame.Get.reconnecting = false;
                Network.instance.reconnect();
                Model.GameContext.Get.gameStates.dispatchTransition(typeof(GameStates.StateReconnecting), SimpleStateMachine.StateMachine.ECommandMode.PUSH, null);
            }
            else if (Time.realtimeSinceStartup >= m_nextPingTime)
            {
                int pingInterval = Network.instance.startupInfo.pingInterval;
                Network.AskQuery(new MessagePing(pingInterval));
                m_nextPingTime = Time.realtimeSinceStartup + pingInterval;
            }
        }
        else if (status == ConnectionStatus.BROKEN && m_wasConnected && !m_brokenReported)
        {
            m_brokenReported = true;
            StartGame.crash(StartGame.CrashType.CONNECTION_BROKEN, "Connection with server broken", false);
        }
    }
}
