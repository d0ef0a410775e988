/*
 * Shows or hides a single slow-connection view, and counts in PlayerPrefs how often it appears,
 * split into hunts and other states. sendStats later reports both counts to the server. One lazily
 * created instance, reached through get, keeps the view and the time it was last hidden.
 */
using BasicTypes;
using ClientConnection;
using Gui;
using UnityEngine;

public class SlowConnection
{
    public const string HUNT_TIMEOUTS_NUM = "huntTimeoutsNum";
    public const string TIMEOUTS_NUM = "timeoutsNum";


    static SlowConnection instance = null;

    public static SlowConnection get
    {
        get
        {
            if (instance == null)
            {
                instance = new SlowConnection();
            }

            return instance;
        }
    }

    private ViewSlowConnection slowConnectionView = null;

    private float lastSeenTime = 0;


    public void setVisible(bool value)
    {
        bool isHunting = false;

        SimpleStateMachine.StateMachine gameStates = Model.GameContext.Get.gameStates;

        if (gameStates != null)
        {
            SimpleStateMachine.State state = gameStates.getCurrentState();

            // While reconnecting, the view is never shown, and an open one is hidden.
            if (state is GameStates.StateReconnecting)
            {
                value = false;
            }
            else if (state is GameStates.AbstractPlayLocationState)
            {
                isHunting = true;
            }
        }

        float currentTimestamp = Time.realtimeSinceStartup;

        if (value && slowConnectionView == null)
        {
            slowConnectionView = new ViewSlowConnection();
            // A view shown again within 0.5 s of being hidden is not counted. If it was hidden at
            // 10.0 and is shown at 10.3, the check gives 9.8, not above 10.0; shown at 10.6, it
            // gives 10.1 and counts.
            if (currentTimestamp - 0.5f > lastSeenTime)
            {
                string key = isHunting ? HUNT_TIMEOUTS_NUM : TIMEOUTS_NUM;

                int numTimeouts = PlayerPrefs.GetInt(key, 0);
                PlayerPrefs.SetInt(key, numTimeouts + 1);
            }
        }
        else if (!value && slowConnectionView != null)
        {
            lastSeenTime = currentTimestamp;

            slowConnectionView.dispose();
            slowConnectionView = null;
        }
    }


    /// <summary>
    /// Reads both counters without resetting them, so the totals keep growing across reports.
    /// </summary>
    public void sendStats()
    {
        int other = PlayerPrefs.GetInt(TIMEOUTS_NUM, 0);
        int duringHunt = PlayerPrefs.GetInt(HUNT_TIMEOUTS_NUM, 0);

        Network.AskQuery(new MessageSlowConnectionStats(duringHunt, other));
    }
}
