/*
 * Runs the map screen for one region, where the player picks a location and opens it. If the
 * region's icon bundle is neither shipped locally nor already loaded, start pushes a wait state
 * and downloads it first; the download callback pops back to this state and only then runs
 * initializeStart. Until that happens, update does nothing. Initialization does several things in
 * order: it subscribes to local game events, asks the server for the region state, and builds the
 * view. It may open a requested location at once, then refreshes the location marks.
 * Location-change events only set a dirty flag, and update consumes that flag.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Policy;
using LHNetwork.DownloadBundlesOnDemand;
using Gui;
using ClientConnection;
using GameInput;
using Missions;
using Locations;
using Items;
using Inbox;
using Model;
using EnumTypes = ClientConnection.EnumTypes;
using Common = Model.Common;
using Profile = Model.Profile;

namespace GameStates
{
	/// <summary>
	/// Filled in by ChooseRegion.immediatelyEnterRegion. A non-null locationToOpen makes
	/// initializeStart open that location straight away, unless finalState equals this state's
	/// name.
	/// </summary>
	public class StartParameterChooseLocation : SimpleStateMachine.StartParameter
	{
		public Region region;
		public Location locationToOpen;
		// Need to use nullable because simple enums can not be null in c#
		public ClientConnection.EnumTypes.GameMode? modeToPlay;
		public Weapon weaponToSet;
		public Ammo ammoToSet;
		/// <summary>
		/// Passed on unchanged to the next state. If it equals "region" (this state's name, set in
		/// the constructor), the automatic opening of locationToOpen is skipped.
		/// </summary>
		public string finalState;
		public bool showUnlockedLocationBanner;
		public bool downloadAssetsWithoutUserConfirmation;
	}
	
	public class ChooseLocation : AbstractStateWithWorldOverlays {

		private Region m_region;
		private ViewRegionMap m_view;
		private StartParameterChooseLocation m_startParameter;
		/// <summary>
		/// Set by onGameEvent and cleared by update, so any number of events in one frame leads to
		/// a single refreshLocations call.
		/// </summary>
		private bool m_dirtyLocations;
		/// <summary>
		/// Stays false while the icon bundle downloads; update checks it to stay inert until
		/// initializeStart has run.
		/// </summary>
		private bool m_startInitialized;

		/// <summary>
		/// Stays null until the championships downloader calls setChampionshipInfo; while it is
		/// null, the bottom bar countdown is left untouched.
		/// </summary>
		private Championships.ModelChampionshipsInfo m_championshipInfo;
	
		
		public ChooseLocation() {
			name = "region";
			takePrevStateScreenshot = true;
		}
		
		public override void start(SimpleStateMachine.StartParameter parameter) {

			base.start(parameter);

			// Reset here because initializeStart may run much later, inside the download callback.
			m_startInitialized = false;

			m_startParameter = parameter as StartParameterChooseLocation;
			m_region = m_startParameter.region;
			
			// A download is needed only when the bundle is neither available locally nor already
			// held by BundlesManager.
			var needToDownloadMap = !AssetsInResources.AssetsInResourcesManager.Get.isLocal(m_region.iconBundleName) && 
				BundlesManager.Get.getAssetBundle(m_region.iconBundleName) == null;
			if (needToDownloadMap) {
				// The wait state sits on top during the download. The callback pops states until
				// this one is on top again, then initializes.
				pushState<StateWait>();
				BundlesManager.Get.addBundleToDownload(
					m_region.iconBundleName,
					((bundle) => {
						popStatesUntil<ChooseLocation>(false);
						initializeStart();
						// The licence popup is pushed after initialization so it appears over the
						// built map; its back action leaves this region by popping down to
						// ChooseRegion.
						if(m_region.isLocked() && m_region.licenceState.canUnlock())
							pushState<DisplayBuyLicence>(new StartParameterDisplayBuyLicence(){region = m_region,
	 						   backAction = () => {
								popStatesUntil<ChooseRegion>(false);
							}});
					}),
					BundlesManager.EDownloadPriority.HIGH);
			}
			else
			{
				initializeStart();
				if(m_region.isLocked() && m_region.licenceState.canUnlock())
					pushState<DisplayBuyLicence>(new StartParameterDisplayBuyLicence(){region = m_region,
	 							   backAction = () => {
							popStatesUntil<ChooseRegion>(false);
						}});
			}
		}

		/// <summary>
		/// Must run exactly once per start. It sets m_startInitialized first, so update starts
		/// processing on the next frame.
		/// </summary>
		void initializeStart()
		{
			m_startInitialized = true;
			
			GameContext.Get.localGameEvents.addListener(onGameEvent);
			Network.AskQuery(new MessageRegionState( m_region ));

			createAndShowUI();
			ViewStateScreenshot.Get.hide();
			updateTournamentLocationOverlays();
		
			// Opens the requested location directly, passing the requested mode, weapon, ammo and
			// flags through gotoPlayOrGate.
			if (m_startParameter.locationToOpen != null && m_startParameter.finalState != "region" ) {
				gotoPlayOrGate(
					m_startParameter.locationToOpen, 
					m_startParameter.modeToPlay, 
					m_startParameter.weaponToSet, 
					m_startParameter.ammoToSet,
					m_startParameter.finalState,
					m_startParameter.showUnlockedLocationBanner,
					m_startParameter.downloadAssetsWithoutUserConfirmation);
			}
			
			// Cleared right before an explicit refresh, so an event that arrived since the
			// listener was added does not cause a second refresh next frame.
			m_dirtyLocations = false;
			refreshLocations();
			
			// Registered after the view exists; showUI then applies the variable's current value
			// once.
			Model.GameContext.Get.verboseVariables.addListener("VARIABLE_HIDE_MAPS", onHideMap);
			showUI();
		}
	
		private void createAndShowUI() {
			m_view = new ViewRegionMap(m_startParameter.region);
			m_view.onUserAction = onUserAction;
			viewBottomBar.setVideoBtnVPosition(true);
		}
		
		private void destroyAndHideUI() {
			if(m_view != null) {
				m_view.dispose();
				m_view = null;
			}
		}
		
		/// <summary>
		/// Changes are ignored while the state is frozen; unhide reapplies the value through
		/// showUI.
		/// </summary>
		void onHideMap(string name, bool val)
		{
			if(name == "VARIABLE_HIDE_MAPS")
			{
				if(isFrozen()) return;
				showUI();
			}
		}

		/// <summary>
		/// Removes both listeners before disposing the view, then lets the base class finish.
		/// </summary>
		public override void finish() {
			Model.GameContext.Get.verboseVariables.removeListener("VARIABLE_HIDE_MAPS", onHideMap);

			GameContext.Get.localGameEvents.removeListener(
				onGameEvent);

			destroyAndHideUI();
			base.finish();
		}
		
		/// <summary>
		/// When VARIABLE_HIDE_MAPS is true, the map and overlays are hidden and the fallback
		/// background is shown; when false, the reverse. The null checks cover calls made before
		/// the view is built.
		/// </summary>
		void showUI()
		{
			bool mapOn = Model.GameContext.Get.verboseVariables.getBool("VARIABLE_HIDE_MAPS");
			if(mapOn)
			{
				if(m_view != null) m_view.visible = false;
				hideOverlaysUI();
				ViewFallbackBackground.get.showBackground(false);
			}
			else
			{
				if(m_view != null) m_view.visible = true;
				showOverlaysUI();
				ViewFallbackBackground.get.hideBackground();
			}
		}
		
		/// <summary>
		/// Hides the map and also the fallback background, so neither shows while the state is
		/// hidden.
		/// </summary>
		void hideUI()
		{
			if(m_view != null) m_view.visible = false;
			ViewFallbackBackground.get.hideBackground();
		}
		
		public override void hide () {
            hideUI();
            base.hide();
		}

		/// <summary>
		/// The offer pack check runs only while lockPopupsAutoDisplay is 0.
		/// </summary>
		public override void unfreeze() {
		    updateLeftSideOverlay();
			base.unfreeze();
			if(GameContext.Get.lockPopupsAutoDisplay == 0)
			    showOfferpackWhenNecessary();
		}

		public override void unhide() {
			base.unhide();
			showUI();
		}
		
		public override void update() {			
			
			if(!m_startInitialized) return;
			
			base.update();

			// Mail is answered only while automatic popups are not locked.
			if(GameContext.Get.lockPopupsAutoDisplay == 0)
			{
				respondToMail();
			}
			
			if(m_dirtyLocations) {
				m_dirtyLocations = false;
				refreshLocations();
			}
			
			if(InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_QUESTS)) {
				pushState<StateDisplayQuestSelector>(new StartParameterQuestSelector(){
					initialRegion = m_region
				});
			}

			updateTournamentLocationOverlays();
			updateChampionshipLocationOverlay();

			handleWindowsOnDemand();
		}

		/// <summary>
		/// Acts only when popups are unlocked and the state machine has no queued commands. At most
		/// one window opens per frame, and the invite reminder wins over the daily quest. Each flag
		/// is cleared before opening, so the window opens once.
		/// </summary>
		void handleWindowsOnDemand()
		{
			if(GameContext.Get.lockPopupsAutoDisplay == 0 && m_state_machine.isEmptyCommandsQueue())
			{
				if (GameContext.Get.inviteReminder)
				{
					GameContext.Get.inviteReminder = false;
					onClickInvite();
				}
				else if (GameContext.Get.dailyQuestState.autoOpenWindow) 
				{
					GameContext.Get.dailyQuestState.autoOpenWindow = false;
					pushState<StateDisplayDailyQuest>();
				}
			}			
		}

		void updateTournamentLocationOverlays()
		{
		}

		private void setChampionshipInfo(Championships.ModelChampionshipsInfo info){
			m_championshipInfo = info;
		}

		/// <summary>
		/// A null timer from the downloader shows as 0 seconds remaining.
		/// </summary>
		private void updateChampionshipLocationOverlay(){
			if (m_championshipInfo == null) return;

			var timeInSeconds = GameContext.Get.getChampionshipsInfoDownloader().timerSeconds();
			if(timeInSeconds != null){
				viewBottomBar.championshipSecondsToFinish = timeInSeconds.Value;
			}
			else{
				viewBottomBar.championshipSecondsToFinish = 0;
			}
		}

		//Only for DEBUG:
		private string locationAndQuestLog(Location location) {
			
			string log = ", location: "+location.Xmlid;
			
			if(location.mission != null && location.mission.m_currentQuest != null) {
				log += ", current quest: "+location.mission.m_currentQuest.Xmlid;
			}
			
			return log;
		}

		/// <summary>
		/// Walks locations in order and stops at the first one that is locked and not an airport,
		/// keeping the largest order minus one. Example: orders 1, 2, 3 with 3 locked gives 0, then
		/// 1, then a stop, so the value is 1. A locked first location gives 0.
		/// </summary>
		private void updateProgressLine() {
			List<Location> regionLocations = m_region.locationsInOrder;
			
			int lastUnlockedLocationOrder = 0;
			for(var i = 0; i < regionLocations.Count; i++) {
				Location loc = regionLocations[i];
				if(!loc.isLocked() || loc.isAirport) {
					if( lastUnlockedLocationOrder < (loc.order - 1)) {
						lastUnlockedLocationOrder = (int)loc.order - 1;
					}
				}
				else {
					break;
				}
			}
			m_view.updateProgressLine(lastUnlockedLocationOrder);
		}

		/// <summary>
		/// Rebuilds every location mark and reselects the location on the player's current path. It
		/// then redraws the progress line and requests championship info, which arrives later
		/// through setChampionshipInfo.
		/// </summary>
		void refreshLocations()
		{
			m_view.refreshLocations(m_region.Locations.Values);
			m_view.selectedLocation = PlayerInfo.Get.mapNavigation.currentPath.location; // set recent player path if he/she didn't select a new one
			updateProgressLine();
			Model.GameContext.Get.getChampionshipsInfoDownloader().downloadInfo(setChampionshipInfo);
		}

		/// <summary>
		/// For a locked location, returns the first unmet requirement, checked in this order:
		/// quest, mission, level, friends, items, then a generic text. For an unlocked location
		/// with a mission, returns "done/total" quest progress. Otherwise it returns the plain
		/// description.
		/// </summary>
		private string makeDescriptionForQuestMissionEntrance(Location location) {
			if (location.state.m_locked) {
				if (location.requirements.quest != null && location.requirements.quest.state != EnumTypes.MissionNodeState.ACCOMPLISHED)
				{
					if(location.requirements.quest.Parent != null && location.requirements.quest.Parent.location != null)
					{
						var questReq = location.requirements.quest;
						var missionReq = questReq.Parent;
						var questReqIndex = missionReq.getQuestIndex(questReq);
						// Example: the required quest is third in its parent mission, so its index
						// is 2 and the text shows 3.
						var questReqNumber = questReqIndex + 1; //< +1 because all other client numbers start at one (confusing
						return Common.GetText("location.locked.because.other.quest").Replace("{location}",
							missionReq.location.Name).Replace("{quest_no}", questReqNumber.ToString());
					}
					else
					{
						// The check then falls through to the remaining requirements instead of
						// returning.
						Log.Warning("Missing quest parent mission, or quest parent mission location. Incomplete (unlinked?) model response.");
					}
				}
				
				// If the required mission has a location, the text names that location; otherwise
				// it names the mission.
				if (location.requirements.mission != null && location.requirements.mission.state != EnumTypes.MissionNodeState.ACCOMPLISHED) {
					if (location.requirements.mission.location != null) {
						return Common.GetText("location.locked.because.other.location").Replace("{location}",
							location.requirements.mission.location.Name);
					}
					return Common.GetText("location.locked.because.other.mission").Replace("{mission}",
						location.requirements.mission.Name);
				}

				var reqLevel = location.requirements.level;
				// Equal levels pass; only a required level above the player's current level
				// blocks.
				if (reqLevel != null && location.requirements.level.Value > PlayerInfo.Get.expLevel.Num) {
					return Common.GetText("location.locked.because.low.level").Replace("{level}",
						location.requirements.level.Value.ToString());
				}
				var reqFriends = location.requirements.friends;
				if (reqFriends != null && location.requirements.friends.Value > Profile.Friends.Count) {
					return Common.GetText("location.locked.because.few.friends").Replace("{friends}",
						location.requirements.friends.Value.ToString());
				}
				if (location.requirements.items != null && !playerHasItems(location.requirements.items)) {
					return Common.GetText("location.locked.because.no.items");
				}

				return Common.GetText("location.locked.because.no.reason");
			}
			if (location.mission != null)
			{
				var mission = location.mission;
				const string localPhraseIdQuestProgress = "region.location.mark.tooltip.quests.progress";
				var totalQuests = mission.questsInOrder.Count;
				var doneQuests = (int)mission.questsAccomplished;
				var questProgress = Common.GetText(localPhraseIdQuestProgress).Replace("{done}",
					doneQuests.ToString()).Replace("{total}", totalQuests.ToString());
				return questProgress;
			}
			return location.Description;
		}

		/// <summary>
		/// Returns true for an empty list. Entries with a null requiredItem are skipped, and any
		/// required item the player owns none of gives false.
		/// </summary>
		bool playerHasItems(List<StartNewQuest.ReqItem> items) {
			for(var i = 0; i < items.Count; i++)
			{
				if(items[i].requiredItem != null && PlayerInfo.Get.ownedCount(items[i].requiredItem) == 0)
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Only location state changes matter. The recent path is re-read from the server before
		/// the dirty flag is set, so the next refresh selects the updated location.
		/// </summary>
		void onGameEvent(GameEvent gameEvent) {

			var newState = gameEvent as GameEvent_LocationStateChanged;
			if (newState != null)
			{
				PlayerInfo.Get.mapNavigation.updateRecentPlayerPathFromServer();
				m_dirtyLocations = true;
			}
		}
		
		/// <summary>
		/// Ignored while state machine commands are pending, so repeated clicks cannot pop extra
		/// states.
		/// </summary>
		protected override void onClickReturn() {
			if(isStateMachineCommandEmpty())
				gotoWorldMap();
		}
		
		/// <summary>
		/// An airport on the current path moves the selection to the next region and goes back to
		/// the world map. Any other location opens with no preset mode, weapon or ammo and an empty
		/// finalState.
		/// </summary>
		protected override void onClickContinue() {
			if(PlayerInfo.Get.mapNavigation.currentPath.location != null)
			{
				if(PlayerInfo.Get.mapNavigation.currentPath.location.isAirport)
				{
					PlayerInfo.Get.mapNavigation.tryToSelectNextRegion(PlayerInfo.Get.mapNavigation.currentPath.region);
					onClickReturn();                    
				}
				else
					gotoPlayOrGate(PlayerInfo.Get.mapNavigation.currentPath.location, null, null, null, string.Empty, false, false);
			}
			else
			{
				Log.Warning("Clicked continue while location is empty");
			}
		}
		
		private void onUserAction(ViewRegionMap.UserAction action) {
			switch (action.action) {
			case ViewRegionMap.UserAction.EAction.SELECT_LOCATION: {
				    if (action.location.isAirport)
				    {
				    }
				    else
				    {
				        // Choosing a different location than the current one turns off automatic
				        // navigation to the furthest location.
				        if( PlayerInfo.Get.mapNavigation.currentPath.location != action.location )
							PlayerInfo.Get.mapNavigation.automaticallyGoToFurthest = false;
				        PlayerInfo.Get.mapNavigation.currentPath.region = action.location.Region;
				        PlayerInfo.Get.mapNavigation.currentPath.location = action.location;
				        m_view.selectedLocation = action.location;
				        updateProgressLine();
				    }
                }
                break;
			case ViewRegionMap.UserAction.EAction.OPEN_LOCATION: {
				onClickContinue();
				}
				break;
			}	
		}
		
		/// <summary>
		/// Forwards all arguments unchanged to gotoChoosePlayMode.
		/// </summary>
		void gotoPlayOrGate(Location location, ClientConnection.EnumTypes.GameMode? mode, Weapon weapon, Ammo ammo, string finalState, bool showUnlockedLocationBanner, bool downloadAssetsWithoutUserConfirmation) {

			gotoChoosePlayMode(location, mode, weapon, ammo, finalState, showUnlockedLocationBanner, downloadAssetsWithoutUserConfirmation);

		}
		
		/// <summary>
		/// Routes to the download state while the location's assets are downloading or still
		/// needed; otherwise goes straight to play mode selection. The banner and auto-download
		/// flags reach only the download state. A non-null mode sets immediatelyPlay.
		/// </summary>
		void gotoChoosePlayMode(Location location, ClientConnection.EnumTypes.GameMode? mode, Weapon weapon, Ammo ammo, string finalState, bool showUnlockedLocationBanner, bool downloadAssetsWithoutUserConfirmation) {

			var locationDownloader = BundlesDownloadersManager.Get.getLocationDownloader(location);
			if (locationDownloader.state == LocationDownloader.EState.DOWNLOADING ||
			    locationDownloader.downloadIsNeeded())
			{
				gotoLocationLoader(locationDownloader, mode, weapon, ammo, finalState, showUnlockedLocationBanner, downloadAssetsWithoutUserConfirmation);
			}
			else
			{

				this.pushState<StateChoosePlayMode>(new StartParameterStateChoosePlayMode(){
					location = location, immediatelyPlay = mode != null, mode = mode, weapon = weapon, ammo = ammo, 
					finalState = finalState});

			}

		}

		bool shouldDisplayDownloadLocation(LocationDownloader downloader)
		{
			return downloader.downloadIsNeeded();
		}

		
		void gotoLocationLoader(LocationDownloader locationDownloader, ClientConnection.EnumTypes.GameMode? mode, Weapon weapon, Ammo ammo, string finalState, bool showUnlockedLocationBanner, bool downloadAssetsWithoutUserConfirmation) {
			this.pushState<StateDownloadLocation>(new StartParameterStateDownloadLocation(){
				locationDownloader = locationDownloader, immediatelyPlay = mode != null, mode = mode, weapon = weapon, ammo = ammo, finalState = finalState,
				displayUnlockedLocationBanner = showUnlockedLocationBanner,
				loadAssetsWithoutUserConfirmation = downloadAssetsWithoutUserConfirmation});
		}

		/// <summary>
		/// Pops this state, returning to whichever state lies beneath it.
		/// </summary>
		void gotoWorldMap() {
			//Player wants to quit region
			popCurrentState();	
		}
		
		protected override bool returnButtonEnabled (){
			return true;	
		}
	}
}
