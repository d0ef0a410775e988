/*
 * Runs the world map state, where the player picks a region and enters it. The last constructed
 * instance is kept in a static field; the static entry points use it to send the player to a
 * region and location, and only log an error when there is none. Entering a region makes sure the
 * region map bundle is local or loaded, downloading it at high priority otherwise. It then pushes
 * ChooseLocation with the requested location and options. Scheduled requests wait in update until
 * no mailbox request is pending and the command queue is empty.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using GameInput;
using Model;
using ClientConnection;
using LHNetwork.DownloadBundlesOnDemand;
using Missions;
using Locations;
using Inbox;
using Items;
using Gui;
using EnumTypes = ClientConnection.EnumTypes;

namespace GameStates
{
	public class StartParameterChooseRegion : SimpleStateMachine.StartParameter
	{	}

	public class ChooseRegion : AbstractStateWithWorldOverlays {
		
		/// <summary>
		/// Set in the constructor; the static methods work on whichever instance was constructed
		/// last.
		/// </summary>
		private static ChooseRegion instance;
		ViewWorldMap viewWorldMap;
		/// <summary>
		/// Only one scheduled request is held, and a later schedule call overwrites an earlier one
		/// that has not run yet.
		/// </summary>
		private GoToRegAndLocParameters m_scheduledGoToParameters;
		bool m_isScheduleGoToRegAndLoc;

		public ChooseRegion() {
			name = "world";
			instance = this;
			localizedPhraseForReturnButton = "quit.game";
		}
		
		public override void start(SimpleStateMachine.StartParameter parameter) {
			
			base.start(parameter);
			buildUI();
			// Runs one update pass right away, before the event and variable listeners are
			// registered.
			update();
			
			GameContext.Get.localGameEvents.addListener(onGameEvent);
			Model.GameContext.Get.verboseVariables.addListener("VARIABLE_HIDE_MAPS", onHideMap);
			
			showUI();
		}
		
		private void buildUI() {
			Region lastSelectedRegion = PlayerInfo.Get.mapNavigation.currentPath.region;
			// The map opens on the last selected region's order, or on 1 when no region has been
			// selected yet.
			viewWorldMap = new ViewWorldMap(onMapUserAction, lastSelectedRegion != null ? lastSelectedRegion.order : 1);
		}
		
		/// <summary>
		/// Return opens the quit confirmation instead of popping this state.
		/// </summary>
		protected override void onClickReturn() {
			pushState<DisplayQuitGame>();
		}
		
		void onHideMap(string name, bool val)
		{
			// Ignored while frozen; unfreeze calls showUI, so the current value is applied then.
			if(!isFrozen() && name == "VARIABLE_HIDE_MAPS")
			{
				showUI();
			}			
		}
		
		public override void update() {
			base.update();
			
			var gameContext = GameContext.Get;

			if(gameContext.lockPopupsAutoDisplay == 0)
			{
				respondToMail();
				gameContext.offerpacksManager.showOfferpackIfNecessary();
			}

			if(InputManager.instance.getButtonDown(Inputs.Buttons.DEBUG_RANKING)) {
                pushState<StateMainRanking>();
			}
			// Either input source triggers the same quit confirmation as the return button.
			if (Input.GetButton(Inputs.buttonToInputName[ Inputs.Buttons.ESCAPE_PERMANENT_MOUSE_LOOK]) ||
				InputManager.instance.getButtonDown(Inputs.Buttons.ESCAPE_PERMANENT_MOUSE_LOOK	))
			{
				onClickReturn();
			}

			// While the offer pack manager waits for items, mail is checked every frame.
			if(gameContext.offerpacksManager.waitingForItems)
			{
				checkMail();
			}

			handleWindowsOnDemand ();

            // The scheduled jump runs only once the mailbox and the state machine are idle. The
            // flag is cleared before entering, so it fires once.
            if (m_isScheduleGoToRegAndLoc && !gameContext.mailbox.isPendingRequest() && m_state_machine.isEmptyCommandsQueue())
            {
                m_isScheduleGoToRegAndLoc = false;

                downloadRegionBundleAndEnterRegion(m_scheduledGoToParameters.region, m_scheduledGoToParameters.location, m_scheduledGoToParameters.mode, m_scheduledGoToParameters.weapon, m_scheduledGoToParameters.ammo, m_scheduledGoToParameters.finalState, m_scheduledGoToParameters.showUnlockedLocationBanner, m_scheduledGoToParameters.downloadAssetsWithoutUserConfirmation);
            }
			
			viewWorldMap.update();
		}

		/// <summary>
		/// Opens at most one window per frame, the invite reminder before the daily quest, and
		/// clears each flag first so it opens once.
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

		/// <summary>
		/// Handles one message per call by taking the first one and removing it. Gate requests and
		/// responses open a requirement popup; other message types are logged and dropped.
		/// </summary>
		void handleMessagesToShow()
		{
			if (InboxMessages.messages.Count > 0) {
				var message = InboxMessages.messages.First();
				InboxMessages.messages.Remove(message);
				//Type message
				if(message.type == EnumTypes.InternalMessageType.GATE_REQUEST || message.type == EnumTypes.InternalMessageType.GATE_RESPONSE)
				{
					pushState<StateDisplayPopupRequirement>(new StartParameterDisplayPopupRequirement(){message = message});
				}
				else
				{
					Log.Warning("Unrecognized message type " + message.type);
				}
			}
		}
		
		protected override bool doesStatePausesTheGame() { 
			return false;
		}

		protected override bool usesMouseLook() {
			return false;
		}

		public override void finish() {
			GameContext.Get.localGameEvents.removeListener(onGameEvent);
			Model.GameContext.Get.verboseVariables.removeListener("VARIABLE_HIDE_MAPS", onHideMap);
			
			if(viewWorldMap != null) {
				viewWorldMap.dispose();
				viewWorldMap = null;
			}
			
			base.finish();
		}

		public override void hide () {
			base.hide ();
			hideUI ();
		}

		public override void unhide () {
			base.unhide ();
			showUI ();
		}


		void hideUI()
		{
			if(viewWorldMap != null)
				viewWorldMap.visible = false;
		}

		void showUI()
		{
			bool mapOn = Model.GameContext.Get.verboseVariables.getBool("VARIABLE_HIDE_MAPS");
			if(mapOn)
			{
				viewWorldMap.visible = false;
				hideOverlaysUI();
				ViewFallbackBackground.get.showBackground(false);
			}
			else
			{
				viewWorldMap.visible = true;
				showOverlaysUI ();
				ViewFallbackBackground.get.hideBackground();
			}			
		}
		public override void unfreeze() {
			// Events are blocked while the map is still animating.
			if(viewWorldMap.isAnimating())
				viewWorldMap.blockEvents = true;
			base.unfreeze();
			
			showUI ();

			viewWorldMap.updateSelection();
			viewWorldMap.activateHaloOnCurrentSelection();
			
			// Announces the current path's region so licence listeners update.
			GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_ChangeLicenceRegion( PlayerInfo.Get.mapNavigation.currentPath.region,false ));

			if(GameContext.Get.lockPopupsAutoDisplay == 0)
			    showOfferpackWhenNecessary();
		}
		
		/// <summary>
		/// Input is throttled through ShouldAcceptInput. Clicking the region that is already
		/// selected enters it; clicking another region only selects it and turns off automatic
		/// navigation to the furthest location.
		/// </summary>
		void onMapUserAction(ViewWorldMap.UserEvent ev)
		{
			if(!ShouldAcceptInput()) return;
			UpdateLastInputTimestamp();
			
			switch(ev.type)
			{
			case ViewWorldMap.UserEvent.EType.SELECT_REGION: {

				var newSelectedRegion = ev.region;

				if(PlayerInfo.Get.mapNavigation.currentPath.region == newSelectedRegion )
				{
					downloadRegionBundleAndEnterRegion(newSelectedRegion);
				}
				else
				{
					if( PlayerInfo.Get.mapNavigation.currentPath.region != newSelectedRegion )
						PlayerInfo.Get.mapNavigation.automaticallyGoToFurthest = false;
					PlayerInfo.Get.mapNavigation.selectRegion(newSelectedRegion);
				}
					break;
				}
			}
		}
		
		protected override bool returnButtonEnabled (){
			return true;	
		}

		protected override void onClickContinue() {

			// If the map is mid-animation, the region it shows is committed first, so continue
			// enters that region.
			if(viewWorldMap.isAnimating())
				PlayerInfo.Get.mapNavigation.selectRegion(viewWorldMap.currentRegion);

			downloadRegionBundleAndEnterRegion(PlayerInfo.Get.mapNavigation.currentPath.region);

		}

		/// <summary>
		/// A null region does nothing. The screenshot is taken before a download so it stays
		/// visible while waiting; the download callback then enters the region with the same
		/// arguments.
		/// </summary>
		private void downloadRegionBundleAndEnterRegion(
			Region region,
			Location location = null,
			EnumTypes.GameMode? mode = null,
			Weapon weapon = null,
			Ammo ammo = null,
			string finalState = "",
			bool showUnlockedLocationBanner = false,
			bool downloadAssetsWithoutUserConfirmation = false)
		{
			if (region != null)
			{
				var mapBundleName = region.getPathToRegionMap().m_bundle;
				var loadedBundle = BundlesManager.Get.getAssetBundle(mapBundleName);
				if (!AssetsInResources.AssetsInResourcesManager.Get.isLocal(mapBundleName) &&
					loadedBundle == null)
				{
					ViewStateScreenshot.Get.take ();

					BundlesManager.Get.addBundleToDownload(
						mapBundleName,
						((bundle) => {
						

							immediatelyEnterRegion(
								region,
								location,
								mode,
								weapon,
								ammo,
								finalState,
								showUnlockedLocationBanner,
								downloadAssetsWithoutUserConfirmation);
						}),
						BundlesManager.EDownloadPriority.HIGH);
				
				}
				else
				{
					immediatelyEnterRegion(
						region,
						location,
						mode,
						weapon,
						ammo,
						finalState,
						showUnlockedLocationBanner,
						downloadAssetsWithoutUserConfirmation);
				}
			}
		}
        
		public static void scheduleGoToRegionAndLocation(GoToRegAndLocParameters parameters)
		{
			if (instance != null)
			{
                instance.m_scheduledGoToParameters = parameters;
                instance.m_isScheduleGoToRegAndLoc = true;
			}
			else
			{
				Log.Error("Can not load region when ChooseRegion is null!");
			}
		}

		/// <summary>
		/// Enters at once without waiting for idle; downloadAssetsWithoutUserConfirmation stays
		/// false on this path.
		/// </summary>
		public static void gotoRegionAndLocation(
			Region region,
			Location location,
			EnumTypes.GameMode? mode,
			Weapon weapon,
			Ammo ammo,
			string finalState = "",
			bool showUnlockedLocationBanner = false)
		{
			if (instance != null)
			{
				
				instance.downloadRegionBundleAndEnterRegion(
					region,
					location,
					mode,
					weapon,
					ammo,
					finalState,
					showUnlockedLocationBanner);
			}
			else
			{
				Log.Error("Can not load region when ChooseRegion is null!");
			}

		}

		/// <summary>
		/// Stops the map throbber and records the region on the player's path before pushing the
		/// location state.
		/// </summary>
		private void immediatelyEnterRegion(
			Region region,
			Location location,
			EnumTypes.GameMode? mode,
			Weapon weapon,
			Ammo ammo,
			string finalState,
			bool showUnlockedLocationBanner,
			bool downloadAssetsWithoutUserConfirmation)
		{
			viewWorldMap.setThrobber(false);
			PlayerInfo.Get.mapNavigation.currentPath.region = region;

			
			pushState<ChooseLocation>(new StartParameterChooseLocation()
			                                   {
				region = region,
				locationToOpen = location,
				modeToPlay = mode,
				weaponToSet = weapon,
				ammoToSet = ammo,
				finalState = finalState,
				showUnlockedLocationBanner = showUnlockedLocationBanner,
				downloadAssetsWithoutUserConfirmation = downloadAssetsWithoutUserConfirmation
			});
		}

		private void onGameEvent(GameEvent ev)
		{
			// Events are ignored while frozen or after the view is disposed.
			if(isFrozen() || (viewWorldMap == null)) return;
			
			if(ev is TutorialSpecialSelectId)
			{
				var selId = ev as TutorialSpecialSelectId;
				// An id that matches no region is ignored.
				Region reg = Region.findByXMLID(selId.id);
				if(reg != null)
				{
					viewWorldMap.simulateClickOnRegion(reg);
				}
			}
		}

		/// <summary>
		/// Mirrors StartParameterChooseLocation for deferred entry; finalState defaults to empty.
		/// </summary>
		public class GoToRegAndLocParameters
		{
			public Region region;
			public Location location;
			public EnumTypes.GameMode? mode;
			public Weapon weapon;
			public Ammo ammo;
			public string finalState = string.Empty;
			public bool showUnlockedLocationBanner;
			public bool downloadAssetsWithoutUserConfirmation;
		}
	}
}
