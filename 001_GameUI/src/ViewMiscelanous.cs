/*
 * Debug panel of one-click tools. Each button either calls a game service directly (tutorial
 * reset, soft restart, ad network fetch and show, Heyzap test suite) or dispatches a game state
 * transition (tutorial activation, quest selector, rate-us, choose-name). A text field sends a
 * debug command through Network.AskQuery.
 */
using System;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

using Model;
using Gui;
using static GuiUtils;
using Heyzap;
using GameStates;

public class ConnectorMiscelanous : ViewConnectorBase
{
    public Button buttonResetTutorials;
    public Button buttonActivateTutorials;
    public Button buttonQuestSelector;
    public Button buttonSoftRestart;
    public Button buttonRateUs;
    public Button buttonChangeName;
    public Button buttonHeyzapInfo;
    public Button buttonHeyzapFetch;
    public Button buttonHeyzapShow;
    public Button buttonRunCmd;
    public InputField inputCmd;
}

public class ViewMiscelanous :
ViewBase<ConnectorMiscelanous>
{
    public ViewMiscelanous(SortLayer sortLayer = SortLayer.MAIN,Transform parentTransform = null) : base("GUI/DebugWindow/DebugMiscelanous", sortLayer, parentTransform)
    {
        connector.buttonResetTutorials.onClick.AddListener(sendResetTutorials);
        connector.buttonActivateTutorials.onClick.AddListener(showActivateTutorials);
        connector.buttonQuestSelector.onClick.AddListener(showQuestSelector);
        connector.buttonSoftRestart.onClick.AddListener(onSoftRestart);
        connector.buttonRateUs.onClick.AddListener(onRateUs);
        connector.buttonRunCmd.onClick.AddListener(onRunCmd);
        connector.buttonChangeName.onClick.AddListener(onChangeName);
        connector.buttonHeyzapInfo.onClick.AddListener(onHeyzapInfo);
        connector.buttonHeyzapFetch.onClick.AddListener(onHeyzapFetch);
        connector.buttonHeyzapShow.onClick.AddListener(onHeyzapShow);
    }

    /// <summary>
    /// Calls show with the key "default" and null for both remaining arguments.
    /// </summary>
    private void onHeyzapShow()
    {
        GameContext.Get.adNetwork.show("default", null, null);
    }

    private void onHeyzapFetch()
    {
        GameContext.Get.adNetwork.fetch();
    }

    /// <summary>
    /// Opens Heyzap's mediation test suite and then shows its debug logs.
    /// </summary>
    private void onHeyzapInfo()
    {
        HeyzapAds.ShowMediationTestSuite();

        HeyzapAds.ShowDebugLogs();
    }

    /// <summary>
    /// Splits the input on commas into a command and up to two arguments; missing ones become empty
    /// strings and extras are ignored. For example, "a,b" sends ("a", "b", "") and "a,b,c,d" drops
    /// "d". An empty field still yields an empty command, because Split always returns at least one
    /// element.
    /// </summary>
    private void onRunCmd()
    {
        string[] parameters = connector.inputCmd.text.Split(',');
        Network.AskQuery(new ClientConnection.MessageDebugCommand(parameters[0], parameters.Length > 1 ? parameters[1] : string.Empty, parameters.Length > 2 ? parameters[2] : string.Empty));
    }

    private void onChangeName()
    {
        // Like the other transitions here, this uses PUSH mode, and it passes no start parameter.
        GameContext.Get.gameStates.dispatchTransition(typeof(GameStates.StateDisplayChooseName), SimpleStateMachine.StateMachine.ECommandMode.PUSH, null);
    }

    private void onRateUs()
    {
        GameContext.Get.gameStates.dispatchTransition(typeof(DisplayRateUs),
        SimpleStateMachine.StateMachine.ECommandMode.PUSH,
        new GameStates.DisplayRateUs.CustomStartParameter());
    }

    private void sendResetTutorials()
    {
        GameContext.Get.tutorials.resetAll();
    }

    private void showActivateTutorials()
    {
        GameContext.Get.gameStates.dispatchTransition
        (
            typeof(GameStates.StateDisplayDebugTutorialsActivation),
            SimpleStateMachine.StateMachine.ECommandMode.PUSH
        );
    }

    /// <summary>
    /// Opens the quest selector on the player's current map region, or on the initial region when
    /// the current path has none.
    /// </summary>
    private void showQuestSelector()
    {
        Locations.Region initialRegion = Model.PlayerInfo.Get.mapNavigation.currentPath.region != null ? Model.PlayerInfo.Get.mapNavigation.currentPath.region : Locations.Region.initialRegion;

        GameContext.Get.gameStates.dispatchTransition
        (
            typeof(GameStates.StateDisplayQuestSelector),
            SimpleStateMachine.StateMachine.ECommandMode.PUSH,
            new GameStates.StartParameterQuestSelector() { initialRegion = initialRegion }
        );
    }
   
    /// <summary>
    /// Logs the restart, then hands over to StartGame's reset.
    /// </summary>
    private void onSoftRestart()
    {
        Log.Info("restarting game...");

        StartGame.Get.reset();
    }  
}
