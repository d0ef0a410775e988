/*
 * Builds and drives the game's top-level state machine. setupStateMachine takes the shared
 * StateMachine, registers one instance of each game state, then sets Initial as the starting
 * state. restartGameFlow empties the stack and starts Initial again. update ticks the FPS counter,
 * the state machine, the tutorials and the game settings, and skips the tutorials while there is
 * no state or the "initial" state is current.
 */
using System;
using GameStates;
using SimpleStateMachine;

namespace GameStates
{
/// <summary>
/// Auxiliary class that allows us to organize all states of the game
/// and allows us to have quick access to states . e.g : StateMachine.getState<Initial>()
/// </summary>
public class GameFlow
{
    /// <summary>
    /// Null until setupStateMachine runs, so gameStateMachine and every other method depend on that
    /// call.
    /// </summary>
    private StateMachine m_gameStateMachine;

	public GameFlow ()
	{
	}

    public StateMachine gameStateMachine
    {
        get
        {
            return m_gameStateMachine;
        }
    }

    public void setupStateMachine( bool debug )
    {
        m_gameStateMachine = StateMachine.Get;
        // States are added before startInitialState selects Initial by its type.
        createStates();
        startInitialState();
    }


    public void restartGameFlow()
    {
        // Empties the stack so the guard in startInitialState passes.
        m_gameStateMachine.popAll();
        startInitialState();
    }

    private void startInitialState()
    {
        // Refuses to set Initial on top of existing states. Initial gets a null start parameter.
        if ( m_gameStateMachine.getCurrentState() != null )
        {
            throw new Exception("Can not start Initial state with state on stack!!");
        }

        m_gameStateMachine.setState(typeof(Initial), null);
    }

    private void createStateMachineDebugView()
    {
        m_gameStateMachine.isDebugOn = true;
    }

    /// <summary>
    /// Create all states that form the game flow and add them to the statemachine
    /// </summary>
    public void createStates()
	{
        // Each state class gets one instance here, and the instance is reused on every entry,
        // including after restartGameFlow. Per-run data must therefore be reset in each state's
        // start.
        m_gameStateMachine.addState(new Initial());
        m_gameStateMachine.addState(new House());

        m_gameStateMachine.addState(new ChooseRegion() );
        m_gameStateMachine.addState(new ChooseLocation() );
        m_gameStateMachine.addState(new StateDownloadLocation());

        // display gate progression window ( win/lose counter / duel )
        m_gameStateMachine.addState(new StateChoosePlayMode());
		m_gameStateMachine.addState( new StateDisplayLocationGate() );
        m_gameStateMachine.addState(new StateDisplayMissionStartWindow() );
		m_gameStateMachine.addState( new StateDisplayFHStart() );
		m_gameStateMachine.addState( new StateDisplayRHStart() );

        m_gameStateMachine.addState( new LoadMiniGame());
        m_gameStateMachine.addState( new FreehuntPlayLocationState() );
		m_gameStateMachine.addState( new MissionPlayLocationState() );
		m_gameStateMachine.addState( new RunhuntPlayLocationState() );
        m_gameStateMachine.addState( new DisplayMiniGameOptions() );
        m_gameStateMachine.addState( new DisplayLeaveConfirmPopup() );
        m_gameStateMachine.addState( new DisplayQuitGame() );
        m_gameStateMachine.addState( new DisplayBulletTime() );


        // Result screens pushed when a hunt or duel ends.
        m_gameStateMachine.addState(new StateUnifiedFreeHuntFinished());
        m_gameStateMachine.addState(new StateUnifiedRunHuntFinished());
        m_gameStateMachine.addState(new StateHuntedAnimalsUnifiedFHFinished());
        m_gameStateMachine.addState(new StateShowHuntedAnimal());
		m_gameStateMachine.addState( new StateDisplayQHFailure() );
		m_gameStateMachine.addState( new StateDisplayQHSuccess() );


		m_gameStateMachine.addState(new StateDuelStart() );
		m_gameStateMachine.addState(new StateDuelFinished() );


        m_gameStateMachine.addState( new DisplayInvasiveNotification() );

        // Purchase, reward and information popups.
        m_gameStateMachine.addState( new DisplayBuyEnergy() );
        m_gameStateMachine.addState( new DisplayBuyShopItem() );
        m_gameStateMachine.addState( new DisplayBuyWeaponUpgrade() );

        m_gameStateMachine.addState( new StateDisplayBuyGold() );
        m_gameStateMachine.addState( new StateDisplayPopup() );
        m_gameStateMachine.addState( new StateDisplayPopupImageFromAsset() );
        m_gameStateMachine.addState( new StateDisplayBuySilver() );
        m_gameStateMachine.addState(new StateDisplayOfferpacks() );
        m_gameStateMachine.addState( new StateDisplayMissingWeaponPopup() );
		m_gameStateMachine.addState( new StateDisplayPopupRequirement() );
        m_gameStateMachine.addState( new StateDisplayReceivedAchievementsRewards() );
        m_gameStateMachine.addState( new StateDisplayReceivedChampionshipRewards() );
        m_gameStateMachine.addState( new StateDisplayReceivedDailyQuestRewards() );
        m_gameStateMachine.addState( new StateDisplayReceivedEloReward() );
        m_gameStateMachine.addState( new StateDisplayReceivedGifts() );
        m_gameStateMachine.addState(new StateDisplayReceivedTournamentRewards() );
		m_gameStateMachine.addState( new StateDisplayChallengeRewards() );
        m_gameStateMachine.addState( new StateDisplayExtEventReward() );
        m_gameStateMachine.addState( new StateDisplayReceivedLicenceRewards() );

        m_gameStateMachine.addState( new StateAdReward() );
        m_gameStateMachine.addState( new StateDisplayPurchasedItems() );
        m_gameStateMachine.addState( new StateDisplayNewsInfoWindow() );
        m_gameStateMachine.addState( new StateDisplayChooseName() );
        m_gameStateMachine.addState( new DisplayRateUs() );
        m_gameStateMachine.addState( new DisplayRateUsMail() );
        m_gameStateMachine.addState( new StatePurchaseComplete() );

        // Rankings, tournaments, profile and other menu screens.
        m_gameStateMachine.addState( new StateLeaveDuelPopup() );
        m_gameStateMachine.addState( new StateMainRanking() );
        m_gameStateMachine.addState( new StateAnimalRanking() );
        m_gameStateMachine.addState( new StateLocationRanking() );
        m_gameStateMachine.addState( new StateSelectTournament() );
		m_gameStateMachine.addState( new StateDisplayTournamentRanking() );
		m_gameStateMachine.addState( new StateDisplayTournamentRewards() );
        m_gameStateMachine.addState( new StateDisplayCurrentChampionship() );
        m_gameStateMachine.addState( new StateDisplayChampionshipRewards() );
        m_gameStateMachine.addState( new DisplayWeaponUpgrades() );
        m_gameStateMachine.addState( new StateDisplayDailyQuest() );
        m_gameStateMachine.addState( new StateDisplayStarterPack() );
        m_gameStateMachine.addState( new DisplayStarterPackPopup() );
        m_gameStateMachine.addState( new StateMultiFriendSelector() );
        m_gameStateMachine.addState( new StateShowPlayerProfile() );
        m_gameStateMachine.addState( new StateDisplayCups() );
		m_gameStateMachine.addState( new StateDisplayGifts() );
        m_gameStateMachine.addState(new StateDisplayGameSettings());
        m_gameStateMachine.addState(new StateDisplayQuestSelector() );
        m_gameStateMachine.addState( new StateDisplayDebugTutorialsActivation() );
        m_gameStateMachine.addState( new DisplayBuyChest() );
        m_gameStateMachine.addState( new DisplayOpenChest() );
        m_gameStateMachine.addState( new StateDisplayAdventure() );
        m_gameStateMachine.addState( new StateDisplayAdventureRewards() );
        m_gameStateMachine.addState( new StateDisplayChallenge() );
        m_gameStateMachine.addState( new StateJoinDuel() );
        m_gameStateMachine.addState( new StateExtEventsList() );
        m_gameStateMachine.addState( new StateExtEvent() );
        m_gameStateMachine.addState( new StateExtEventsRewards() );

        m_gameStateMachine.addState( new DisplayBuyLicence() );
        m_gameStateMachine.addState( new StateLocationLockedByLicence() );
        m_gameStateMachine.addState( new StateLicencesTutorial() );

        // Waiting and reconnection states.
        m_gameStateMachine.addState(new StateWait());
        m_gameStateMachine.addState(new StateReconnecting());

        m_gameStateMachine.addState( new StateDisplayQuestRecommendations() );

        m_gameStateMachine.addState(new StateGenericInfo());
	}

    bool canRunTutorial()
    {
        // False when the stack is empty or the current state is named "initial".
        if ( m_gameStateMachine.getCurrentState() == null )
        {
            return false;
        }

        string currentStateName = m_gameStateMachine.getCurrentState().name;
        if ( !String.IsNullOrEmpty(currentStateName) && currentStateName == "initial" )
        {
            return false;
        }

        return true;
    }

    public void update()
    {
        Model.GameContext.Get.fps.update();

        // The tutorials tick after the state machine, so canRunTutorial sees this frame's state.
        m_gameStateMachine.update();

        if ( canRunTutorial() )
        {
            Model.GameContext.Get.tutorials.update();
        }

        GameSettings.GameSettingsManager.Get.update();
    }
}
}
