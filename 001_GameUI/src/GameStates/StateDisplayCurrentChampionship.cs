/*
 * Runs the championship ranking screen as a state on the state stack. start builds the views and
 * requests championship info. onResponseInfo picks the current or previous championship, and
 * setupWindowAndQueryRecords fills either the location view or the species view; once the
 * championship has started, it also queries the server ranking, and the reply rebuilds the rows.
 * The rows are the player's own record, the server records, and empty placeholders down to the
 * last rewarded position. Clicks in the views push further states or jump to free-hunt location
 * selection. The switch handlers rewrite the shared fields to move between the current and
 * previous championships.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace GameStates
{
	public class StateDisplayCurrentChampionship : LetsHuntState
	{
		/// <summary>
		/// Holds the title, timers, description, and the info and switch buttons; both specific
		/// views are built on top of it.
		/// </summary>
		private Gui.ViewChampionships m_commonView;
		private Gui.ViewSpeciesChampionships m_viewSpeciesChampionship;
		private Gui.ViewLocationChampionships m_viewLocationChampionship;

		/// <summary>
		/// The last info from the downloader; the switch handlers read its current and previous
		/// entries from here.
		/// </summary>
		private Championships.ModelChampionshipsInfo m_championshipInfo;
		/// <summary>
		/// The championship on screen; its activeSince identifies it in the ranking and record
		/// requests.
		/// </summary>
		private Championships.ModelChampionship m_modelChampionship;
		/// <summary>
		/// The ranked entry chosen for the player's rank, or null when no championship is shown;
		/// unhide, the rewards screen and the record request all read it.
		/// </summary>
		private Championships.ModelRankedChampionship m_modelRankedChampionship;
		/// <summary>
		/// setupWindowAndQueryRecords attaches this handler to the switch button, so it must be
		/// assigned before that call; each switch handler points it at the opposite handler.
		/// </summary>
		private UnityEngine.Events.UnityAction m_listenerOnClickSwitch;
		private UnityEngine.Events.UnityAction m_listenerOnClickInfo;


		/// <summary>
		/// The location of the shown location championship, or null for a species championship;
		/// CLICK_LOCATION_HUNT starts from it.
		/// </summary>
		public Locations.Location location;

		public StartParameterStateChoosePlayMode gameMode;

		/// <summary>
		/// Label for rows with position 0; a ranking response with maxPlayerPositionInRanking
		/// replaces it, e.g. 500 gives "500+"; nothing resets it on a switch.
		/// </summary>
		private string m_positionAboveLimit = "1000+";

		public StateDisplayCurrentChampionship()
		{
			// The previous state's screenshot serves as backdrop until onResponseInfo hides it.
			background = Gui.EGuiBackground.FALLBACK;
			takePrevStateScreenshot = true;
		}

		//LetsHuntState interface
		public override void start (SimpleStateMachine.StartParameter parameter)
		{
			// Clears any switch handler left over from an earlier run before the new info arrives.
			m_listenerOnClickSwitch = null;

			base.start (parameter);
		
			// The views must exist before the info request, because onResponseInfo and
			// setupWindowAndQueryRecords write into them.
			buildUI ();

			Model.GameContext.Get.getChampionshipsInfoDownloader ().downloadInfo (onResponseInfo, true);
		}

		public override void finish ()
		{
			destroyUI ();

			base.finish ();
		}
	
		public override void update ()
		{
			base.update ();
		}

		public override void unhide ()
		{
			base.unhide ();

			// Shows the same specific view that setupWindowAndQueryRecords chose, using the same
			// test order: location first, then a non-empty species list.
			if (m_modelRankedChampionship != null) {
				if (m_modelRankedChampionship.location != null) {
					m_commonView.visible = true;
					m_viewLocationChampionship.visible = true;
				} else if (m_modelRankedChampionship.species.Count > 0) {
					m_commonView.visible = true;
					m_viewSpeciesChampionship.visible = true;
				}
			}
		}

		public override void hide ()
		{
			base.hide ();

			m_commonView.visible = false;
			m_viewSpeciesChampionship.visible = false;
			m_viewLocationChampionship.visible = false;
		}

		/// <summary>
		/// Both specific views start hidden, and the preloader stays up until a championship is set
		/// up or its ranking is found not to need querying.
		/// </summary>
		private void buildUI ()
		{
			m_commonView = new Gui.ViewChampionships ();
			m_commonView.title = Model.Common.GetText ("championship.location.title");

			m_viewSpeciesChampionship = new Gui.ViewSpeciesChampionships (m_commonView);
			m_viewLocationChampionship = new Gui.ViewLocationChampionships (m_commonView);

			Gui.ViewPreloader.Get.show ();

			m_viewSpeciesChampionship.visible = false;
			m_viewLocationChampionship.visible = false;
		}

		private void destroyUI ()
		{
			Gui.ViewPreloader.Get.hide ();

			// Only the two specific views are disposed here; the preloader is hidden first so it
			// does not outlive the screen.
			m_viewSpeciesChampionship.dispose ();
			m_viewLocationChampionship.dispose ();
		}

		protected override void onClickReturn ()
		{
			base.onClickReturn ();

			// Leaving this screen always pops it; the false is passed through to popCurrentState.
			popCurrentState (false);
		}


		/// <summary>
		/// Chooses which championship to show first and which rank to read it with. The player's
		/// own rank is used unless the chosen championship carries a non-empty playerStartRank. The
		/// switch button is offered only when both championships exist and the current one is
		/// shown.
		/// </summary>
		private void onResponseInfo (Championships.ModelChampionshipsInfo championshipInfo)
		{
			ViewStateScreenshot.Get.hide();

			m_championshipInfo = championshipInfo;

			Championships.ModelChampionship initialChampionship = null;
			string rankForPlayer = Model.PlayerInfo.Get.rank;
			bool canSwitchChampionship = false;
			string textOnSwitchButton = string.Empty;
			m_listenerOnClickSwitch = null;

			// With no current championship, the previous one is shown if present; otherwise null
			// is passed on, and setupWindowAndQueryRecords then changes nothing on screen.
			if (m_championshipInfo.current == null) {
				canSwitchChampionship = false;
				if (m_championshipInfo.previous == null) {
					initialChampionship = null;
				} else {
					initialChampionship = m_championshipInfo.previous;
				}
			} else {
				// Prefers the previous championship while its negated secondsToFinish is below
				// 86400; e.g. secondsToFinish of -3600 gives 3600 and picks it, and any positive
				// value also passes this test.
				if (m_championshipInfo.previous != null && (-m_championshipInfo.previous.secondsToFinish < 86400)) {
					if (!string.IsNullOrEmpty (m_championshipInfo.previous.playerStartRank)) {
						rankForPlayer = m_championshipInfo.previous.playerStartRank;
					}
					initialChampionship = m_championshipInfo.previous;
					canSwitchChampionship = false;
				} else {
					if (!string.IsNullOrEmpty (m_championshipInfo.current.playerStartRank)) {
						rankForPlayer = m_championshipInfo.current.playerStartRank;
					}
					initialChampionship = m_championshipInfo.current;
					// True only when a previous championship exists to switch to.
					canSwitchChampionship = (m_championshipInfo.previous != null);
					textOnSwitchButton = Model.Common.GetText ("championship.ranking.button.switch.previous");
					m_listenerOnClickSwitch = onClickSwitchToPreviousChampionship;
				}
			}

			setupWindowAndQueryRecords (initialChampionship, rankForPlayer, canSwitchChampionship, textOnSwitchButton);
			// Runs after setup because setup sets the hunt buttons from isChampionshipActive; a
			// previous championship must end with them disabled.
			if (initialChampionship != null && initialChampionship == m_championshipInfo.previous) {
				disableChampionshipHuntButtons ();
			}
		}


		/// <summary>
		/// Resets the ranked entry, then, for a non-null championship, sets the timers, fills the
		/// matching view, wires the switch button and, if started, requests the ranking. A null
		/// championship returns with only the two model fields cleared.
		/// </summary>
		private void setupWindowAndQueryRecords (Championships.ModelChampionship championship, string rankForPlayer, bool showSwitchButton, string textOnSwitchButton)
		{
			m_modelChampionship = championship;
			m_modelRankedChampionship = null;

			if (m_modelChampionship != null) {
				m_commonView.setupTimers (championship.secondsToStart, championship.secondsToFinish, championship.refreshLocalTS);

				// The downloader's activity flag decides whether the hunt and icon buttons work
				// and whether they are drawn grey (1.0) or in colour (0.0).
				bool enableHunting = (Model.GameContext.Get.getChampionshipsInfoDownloader ().isChampionshipActive ());

				// A non-null location makes this a location championship; otherwise a non-empty
				// species list makes it a species one.
				m_modelRankedChampionship = m_modelChampionship.findRankedChampionship (rankForPlayer);
				if (m_modelRankedChampionship.location != null) {
					// SE FOR COMPETICAO DE LOCAL
					location = m_modelRankedChampionship.location;
					setupViewLocation (m_modelChampionship, m_modelRankedChampionship, showSwitchButton, textOnSwitchButton);
					m_viewSpeciesChampionship.visible = false;
					m_viewLocationChampionship.visible = true;

					m_viewLocationChampionship.connector.locationHuntButton.interactable = enableHunting;
					m_viewLocationChampionship.connector.locationIconButton.interactable = enableHunting;
					m_viewLocationChampionship.connector.buttonGrayscale.grayscale = enableHunting ? 0.0f : 1.0f;

					Gui.ViewPreloader.Get.hide ();
				} else if (m_modelRankedChampionship.species.Count > 0) {
					// SE FOR COMPETICAO POR ESPECIE
					location = null;
					setupViewSpecies (m_modelChampionship, m_modelRankedChampionship, showSwitchButton, textOnSwitchButton);
					m_viewSpeciesChampionship.visible = true;
					m_viewLocationChampionship.visible = false;

					for (int i=0; i<m_viewSpeciesChampionship.connector.speciesHuntButtons.Length; ++i) {
						m_viewSpeciesChampionship.connector.speciesHuntButtons[i].interactable = enableHunting;
						m_viewSpeciesChampionship.connector.speciesButtons[i].interactable = enableHunting;
						m_viewSpeciesChampionship.connector.buttonsGrayscale[i].grayscale = enableHunting ? 0.0f : 1.0f;
					}

					Gui.ViewPreloader.Get.hide ();
				} else {
					Log.Warning ("Unknown ranking championship type?");
				}

				// Removing first keeps repeated switches from stacking handlers on the button.
				m_commonView.switchButton.onClick.RemoveAllListeners();
				m_commonView.switchButton.onClick.AddListener (m_listenerOnClickSwitch);

				if (m_modelChampionship.hasStarted ()) {
					// The lambda captures this local, so the reply is built for the entry shown
					// when the request was sent, even if a later switch has replaced the field.
					Championships.ModelRankedChampionship modelRankedCopy = m_modelRankedChampionship;

					ClientConnection.MessageRequestChampionshipRanking msg 
						= new ClientConnection.MessageRequestChampionshipRanking (m_modelChampionship.activeSince, 
							  rankForPlayer, 
							  (ClientConnection.ResponseChampionshipRanking response) => {
									onCurrentResponseRanking (response, modelRankedCopy);
							  }
						  );
					Network.AskQuery (msg);
				} else {
					// A championship that has not started has no ranking to fetch, so only the
					// placeholder rows built during setup are shown.
					Gui.ViewPreloader.Get.hide ();
				}
			}
		}


		/// <summary>
		/// Throws when the entry is null or has no species. It fills the description, the
		/// placeholder rows and the species list, and sets up the switch and info buttons.
		/// </summary>
		private void setupViewSpecies (Championships.ModelChampionship championship, Championships.ModelRankedChampionship modelRankedChampionship, bool showSwitchButton, string textOnSwitchButton)
		{
			if (modelRankedChampionship == null) {
				throw (new Exception ("modelRankedChampionship is null!"));
			}
			if (modelRankedChampionship.species.Count == 0) {
				throw (new Exception ("rankedChampionship has no species!"));
			}

			// Description
			if (string.IsNullOrEmpty (modelRankedChampionship.description)) {
				// An empty description falls back to the default species text; otherwise the
				// description is used as a text key.
				m_commonView.description = Model.Common.GetText ("championship.species.default.description");
			} else {
				m_commonView.description = Model.Common.GetText (modelRankedChampionship.description);
			}

			// The action handler is set before the rows are assigned, so clicks in the new rows
			// reach this state.
			m_viewSpeciesChampionship.m_onUserAction = onViewSpeciesUserAction;
			// Null player and records produce only placeholders, for positions 1 through the last
			// rewarded position.
			m_viewSpeciesChampionship.records = buildSpeciesRecords (null, null, modelRankedChampionship);
			// Species are shown in ascending order; entries with equal values keep their original
			// order.
			m_viewSpeciesChampionship.species = modelRankedChampionship.species.OrderBy (x => x.order).ToList<Animals.Species> ();			


			// Switch button
			m_commonView.switchButton.gameObject.SetActive (showSwitchButton);
			m_commonView.switchButtonText.text = textOnSwitchButton;

			// Info button
			m_commonView.infoButton.onClick.RemoveAllListeners();
			m_commonView.infoButton.onClick.AddListener (onClickInfo);
		}

		/// <summary>
		/// A row with no profile, zero points and no animals, carrying the rewards listed for that
		/// position.
		/// </summary>
		private Gui.ViewSpeciesChampionships.PlayerRecord buildEmptyPlayerRecordForSpecies (int position, bool isPlayer, Championships.ModelRankedChampionship modelRankedChampionship)
		{
			Championships.ModelChampionshipReward reward = modelRankedChampionship.getRewardForPosition (position);


			Gui.ViewSpeciesChampionships.PlayerRecord record = new Gui.ViewSpeciesChampionships.PlayerRecord () {
				isPlayer = isPlayer,
				playerProfile = null,
				rewards = reward.rewards,
				points = "0.00",
				position = this.convertPositionToString ( (uint) position) ,
				animals = new List<Gui.ViewSpeciesChampionships.PlayerRecord.Animal> ()
			};

			return record;
		}

		private Gui.ViewLocationChampionships.PlayerRecord buildEmptyPlayerRecordForLocation (int position, bool isPlayer, Championships.ModelRankedChampionship modelRankedChampionship)
		{
			Championships.ModelChampionshipReward reward = modelRankedChampionship.getRewardForPosition (position);
			
			
			Gui.ViewLocationChampionships.PlayerRecord record = new Gui.ViewLocationChampionships.PlayerRecord () {
				isPlayer = isPlayer,
				playerProfile = null,
				rewards = reward.rewards,
				points = "0.00",
				position = this.convertPositionToString( (uint) position),
				animals = new List<HuntingInfo.HuntedAnimalForSummary > () 
			};
			
			return record;
		}


		/// <summary>
		/// Ignores replies that arrive after the state finished. Otherwise it applies the position
		/// limit and rebuilds the rows of the view matching the captured entry. An entry with
		/// neither location nor species hides both views and shows the preloader again.
		/// </summary>
		private void onCurrentResponseRanking(ClientConnection.ResponseChampionshipRanking response, Championships.ModelRankedChampionship modelRanked)
		{
			if (internalState == EInternalState.FINISHED) {
				Debug.Log ("state is finished?");
				return;
			}

			if (response.maxPlayerPositionInRanking.HasValue) {
				// Must run before the rows are built so that position-0 rows get the new label.
				m_positionAboveLimit = response.maxPlayerPositionInRanking.Value.ToString () + "+";
			}

			if (modelRanked.location != null) {
				m_viewLocationChampionship.records = buildLocationRecords (response.player, response.records, modelRanked);
			}
			else if ( modelRanked.species.Count > 0) {
				m_viewSpeciesChampionship.records = buildSpeciesRecords (response.player, response.records, modelRanked);
			} else {
				Log.Warning ("Undefined championship type?");
				m_viewSpeciesChampionship.visible = false;
				m_viewLocationChampionship.visible = false;
				Gui.ViewPreloader.Get.show ();
			}
		}

		/// <summary>
		/// Lists the player's own row first, then every server record, then placeholders. E.g.
		/// records at positions 1 to 3 with a last rewarded position of 10 add empty rows 4 to 10.
		/// The player's row can appear both at the top and again in the list.
		/// </summary>
		private List<Gui.ViewSpeciesChampionships.PlayerRecord> buildSpeciesRecords (ClientConnection.ChampionshipRecord playerRecord, ClientConnection.ChampionshipRecord[] records, Championships.ModelRankedChampionship modelRanked)
		{
			List<Gui.ViewSpeciesChampionships.PlayerRecord> viewRecords = new List<Gui.ViewSpeciesChampionships.PlayerRecord> ();

			string playerId = string.Empty;

			// A player record with zero or negative points is not pinned, and playerId stays empty
			// for the isPlayer test.
			if ((playerRecord != null) && (playerRecord.points > 0.0f)) {
				playerId = playerRecord.portalId;
				viewRecords.Add (buildPlayerRecordForSpecies (playerRecord, true, modelRanked));
			}

			int maxPosition = 0;

			if (records != null) {
				for (int i=0; i<records.Length; ++i) {
					viewRecords.Add (buildPlayerRecordForSpecies (records [i], (playerId == records [i].portalId), modelRanked));

					if (maxPosition < records [i].position) {
						// Tracks the highest server position so placeholders start just after it;
						// a maxPosition at or above the last rewarded position adds no
						// placeholders.
						maxPosition = (int)records [i].position;
					}
				}
			}

			int lastRewardedPosition = modelRanked.getMaxRewardedPosition ();
			if (maxPosition < lastRewardedPosition) {
				for (int i = maxPosition + 1; i<=lastRewardedPosition; ++i) {
					viewRecords.Add (buildEmptyPlayerRecordForSpecies (i, false, modelRanked));
				}
			}

			return viewRecords;
		}


		/// <summary>
		/// Turns one server record into a species row: profile id and country, points to two
		/// decimals, position label, the rewards for that position and the hunted animals.
		/// </summary>
		private Gui.ViewSpeciesChampionships.PlayerRecord buildPlayerRecordForSpecies( ClientConnection.ChampionshipRecord record, bool currentPlayer, Championships.ModelRankedChampionship modelRanked )
		{
			Gui.ViewSpeciesChampionships.PlayerRecord viewRecord = new Gui.ViewSpeciesChampionships.PlayerRecord ();
			Championships.ModelChampionshipReward reward = modelRanked.getRewardForPosition ((int)record.position);

			viewRecord.isPlayer = currentPlayer;
			viewRecord.playerProfile = new Model.Profile (record.portalId);
			viewRecord.playerProfile.country = record.country;

			viewRecord.points = record.points.ToString ("0.00");
			viewRecord.position = this.convertPositionToString( record.position );

			// A position with no reward entry gets an empty reward list instead of null.
			viewRecord.rewards = (reward != null) ? (reward.rewards) : (new List<Items.ItemRef> ());
			viewRecord.animals = getSpeciesRecordAnimals (record.species);

			return viewRecord;
		}

		private Gui.ViewLocationChampionships.PlayerRecord buildPlayerRecordForLocation (ClientConnection.ChampionshipRecord record, bool currentPlayer, Championships.ModelRankedChampionship modelRanked)
		{
			Gui.ViewLocationChampionships.PlayerRecord viewRecord = new Gui.ViewLocationChampionships.PlayerRecord ();
			Championships.ModelChampionshipReward reward = modelRanked.getRewardForPosition ((int)record.position);
			
			viewRecord.isPlayer = currentPlayer;
			viewRecord.playerProfile = new Model.Profile (record.portalId);
			viewRecord.playerProfile.country = record.country;
			
			viewRecord.points = record.points.ToString ("0.00");
			viewRecord.position = this.convertPositionToString( record.position );
			
			viewRecord.rewards = (reward != null) ? (reward.rewards) : (new List<Items.ItemRef> ());
			viewRecord.animals = getLocationRecordAnimals (record.location);
			
			return viewRecord;
		}

		/// <summary>
		/// Position 0 becomes the above-limit label; e.g. 0 gives "1000+" until a response changes
		/// it, and 7 gives "7".
		/// </summary>
		private string convertPositionToString(uint position)
		{
			if (position > 0) {
				return ( position.ToString() );
			} else {
				return m_positionAboveLimit;
			}
		}


		/// <summary>
		/// Converts each backend species entry into a hunted summary and copies its points and
		/// species next to it; a null species array yields an empty list.
		/// </summary>
		private List<Gui.ViewSpeciesChampionships.PlayerRecord.Animal> getSpeciesRecordAnimals (ClientConnection.ChampionshipRecord.SpeciesRecord speciesRecord)
		{
			List<Gui.ViewSpeciesChampionships.PlayerRecord.Animal> animals = new List<Gui.ViewSpeciesChampionships.PlayerRecord.Animal>();

			if (speciesRecord.species != null) {
				for (int i=0; i<speciesRecord.species.Length; ++i) {
					HuntingInfo.HuntedAnimalForSummary hunted = HuntingInfo.HuntedAnimalForSummary.fromBackend (speciesRecord.species [i]);

					animals.Add (new Gui.ViewSpeciesChampionships.PlayerRecord.Animal () {
						points = hunted.description.points,
						species = hunted.description.animal.Species,
						huntedAnimalForSummary = hunted
					});
				}
			}
			return ( animals );
		}

		/// <summary>
		/// Tolerates a null record or a null animal array, returning an empty list in both cases.
		/// </summary>
		private List<HuntingInfo.HuntedAnimalForSummary> getLocationRecordAnimals (ClientConnection.ChampionshipRecord.LocationRecord  locationRecord)
		{
			List<HuntingInfo.HuntedAnimalForSummary> animals = new List<HuntingInfo.HuntedAnimalForSummary> ();

			if (locationRecord != null) {
				if (locationRecord.animals != null) {
					for (int i=0; i<locationRecord.animals.Length; ++i) {
						HuntingInfo.HuntedAnimalForSummary hunted = HuntingInfo.HuntedAnimalForSummary.fromBackend (locationRecord.animals [i]);
						animals.Add (hunted);
					}
				}
			}
			return animals;
		}


		/// <summary>
		/// Handles clicks from the species view. Some actions push a screen directly; profile
		/// lookups and bundle downloads first push StateWait and finish in a callback.
		/// </summary>
		private void onViewSpeciesUserAction (Gui.ViewSpeciesChampionships.UserAction action)
		{
			switch (action.action) {
			case Gui.ViewSpeciesChampionships.UserAction.EAction.CLICK_HUNTED_ANIMAL:
				{
					// Opens the hunted animal view using the stored description's points and boss
					// flag, with sharing off and no badge.
					StartParameterStateShowHuntedAnimal param = new StartParameterStateShowHuntedAnimal () {
						hunted = action.hunted.description,
						badge = null,
						recordMonth = 0,
						scoreValue = action.hunted.description.points,
						isBoss = action.hunted.description.animal.isBoss,
						showShare = false
					};
					this.pushState<StateShowHuntedAnimal> (param, false);
					break;
				}
			case Gui.ViewSpeciesChampionships.UserAction.EAction.CLICK_ANIMAL_ICON:
				{
					Locations.Region regionToEnter = RegionMap.AnimalsListUtils.findRegionOfSpecies (action.clickedSpecies);
				
					// Opens the animal ranking on the boss tab when the species has bosses,
					// filtered to the player's current rank, with no country or time filter.
					StartParameterBaseStateRanking param = new StartParameterBaseStateRanking() {
							eTab = action.clickedSpecies.hasBosses() ? Gui.ViewRanking.ETab.BOSS : Gui.ViewRanking.ETab.ANIMALS,
							filterRank = Model.PlayerInfo.Get.rank,
							filterCountry = false,
							filterTime = 0,
							regionToShow = regionToEnter,
							species = action.clickedSpecies							
					};

					this.pushState<StateAnimalRanking> (param, false);
					break;
				}
			case Gui.ViewSpeciesChampionships.UserAction.EAction.CLICK_ANIMAL_HUNT:
			{
				// Searches for a location where the species lives; if none is found, the click
				// does nothing.
				Locations.Location locationToPlay = findSpeciesLocation(action.clickedSpecies);

				if (locationToPlay != null) {
					// Downloads the region's icon bundle at high priority only when it is neither
					// local nor loaded, waiting on StateWait until the callback jumps to the
					// location.
					if ( (!AssetsInResources.AssetsInResourcesManager.Get.isLocal(locationToPlay.Region.iconBundleName))	&&
					     (BundlesManager.Get.getAssetBundle(locationToPlay.Region.iconBundleName) == null)
					    ) {
						this.pushState<StateWait>();

						BundlesManager.Get.addBundleToDownload( locationToPlay.Region.iconBundleName, 
						                                       (AssetBundle bundle) => {
							this.gotoLocation( locationToPlay );
						}, BundlesManager.EDownloadPriority.HIGH);				
					} else {
						this.gotoLocation( locationToPlay );
					}

				}


				break;
			}

			case Gui.ViewSpeciesChampionships.UserAction.EAction.CLICK_PLAYER:
				{
					this.pushState<StateWait>();

					ClientConnection.MessageRequestPlayerProfile msg = new ClientConnection.MessageRequestPlayerProfile (action.portalId, delegate(PlayerProfile.ClientSidePlayerProfileResponse response) {
					
						// Pops back to this screen, removing the wait state pushed above, before
						// showing the profile.
						this.popStatesUntil<StateDisplayCurrentChampionship>();
						this.pushState<StateShowPlayerProfile>(new StateShowPlayerProfile.StateStartParameter () {
							profileParameters = response
						});
				
					});
				
					Network.AskQuery (msg);
					break;
				}
			case Gui.ViewSpeciesChampionships.UserAction.EAction.CLICK_MORE:
				{
					// The rewards screen receives the ranked entry currently shown.
					this.pushState<StateDisplayChampionshipRewards>(new StateDisplayChampionshipRewards.StartParameterRewards() {
						championship = m_modelRankedChampionship
					});
					break;
				}
			}
		}

		/// <summary>
		/// Returns the first location, in dictionary enumeration order, whose animal list contains
		/// the species; returns null when none does.
		/// </summary>
		private Locations.Location findSpeciesLocation (Animals.Species species)
		{
			foreach (Locations.Region region in Locations.Region.Dictionary.Values) {
				foreach( Locations.Location location in region.Locations.Values ) {
					foreach( Animals.Animal animal in location.animals ) {
						if( animal.Species == species ) {
							return location;
						}
					}
				}
			}
			return null;
		}


		/// <summary>
		/// Handles clicks from the location view; icon clicks do nothing here.
		/// </summary>
		private void onLocationUserAction (Gui.ViewLocationChampionships.UserAction action)
		{
			switch (action.action) {
			case Gui.ViewLocationChampionships.UserAction.EAction.CLICK_PLAYER_POINTS:
				{
					this.pushState<StateWait>();

					// Asks for one player's record in this championship and rank; onReceiveRecord
					// pops the wait state pushed just before.
					ClientConnection.MessageRequestChampionshipRecord msg = new ClientConnection.MessageRequestChampionshipRecord (
						      m_modelChampionship.activeSince, 
						      m_modelRankedChampionship.rank, 
						      action.playerId,
						      onReceiveRecord);
					Network.AskQuery (msg);
					break;
				}
			case Gui.ViewLocationChampionships.UserAction.EAction.CLICK_LOCATION_ICON:
				break;

			case Gui.ViewLocationChampionships.UserAction.EAction.CLICK_PLAYER:
			{
				this.pushState<StateWait>();

				ClientConnection.MessageRequestPlayerProfile msg = new ClientConnection.MessageRequestPlayerProfile (action.playerId, onReceivePlayerProfile);

				Network.AskQuery (msg);
				break;
			}
			case Gui.ViewLocationChampionships.UserAction.EAction.CLICK_MORE:
			{
				this.pushState<StateDisplayChampionshipRewards>(new StateDisplayChampionshipRewards.StartParameterRewards() {
					championship = m_modelRankedChampionship
				});
				break;
			}
			case Gui.ViewLocationChampionships.UserAction.EAction.CLICK_LOCATION_HUNT:
			{
				// Uses the location stored by setupWindowAndQueryRecords, so the hunt targets the
				// championship being shown.
				Locations.Location locationToPlay = location;
				
				if (locationToPlay != null) {
					if ( (!AssetsInResources.AssetsInResourcesManager.Get.isLocal(locationToPlay.Region.iconBundleName))	&&
					    (BundlesManager.Get.getAssetBundle(locationToPlay.Region.iconBundleName) == null)
					    ) {
						this.pushState<StateWait>();
						
						BundlesManager.Get.addBundleToDownload( locationToPlay.Region.iconBundleName, 
						                                       (AssetBundle bundle) => {
							this.gotoLocation( locationToPlay );
						}, BundlesManager.EDownloadPriority.HIGH);				
					} else {
						this.gotoLocation( locationToPlay );
					}
					
				}
				break;
			}


			}
		}

		private void onReceivePlayerProfile (PlayerProfile.ClientSidePlayerProfileResponse response)
		{
			// Pops back to this screen, removing the wait state pushed for the request, before
			// showing the profile.
			this.popStatesUntil<StateDisplayCurrentChampionship>();
			this.pushState<StateShowPlayerProfile>(new StateShowPlayerProfile.StateStartParameter () {
				profileParameters = response
			});
		}

		/// <summary>
		/// Merges source into destination, summing amounts per Item; e.g. destination [A×2] and
		/// source [A×3, B×1] end as [A×5, B×1]. The existing destination entries are changed in
		/// place, while items new to destination are added as copies.
		/// </summary>
		private void sumRewards (List<Items.ItemRef> destination, IEnumerable<Items.ItemRef> source)
		{
			Dictionary<Items.Item, Items.ItemRef> itemMap = new Dictionary<Items.Item, Items.ItemRef>();
			for( int i=0; i<destination.Count; ++i) {
				// Each Item may appear only once in destination, or Dictionary.Add throws.
				itemMap.Add( destination[i].Item, destination[i] );
			}

			foreach (Items.ItemRef rewardItem in source) {

				if( itemMap.ContainsKey( rewardItem.Item )) {
					itemMap[rewardItem.Item].add(rewardItem.Amount);
				} else {
					Items.ItemRef newItem = new Items.ItemRef(rewardItem.Item, rewardItem.Amount );
					itemMap.Add( newItem.Item, newItem);
				}
			}

			// The rebuilt list follows the dictionary's value order rather than the original
			// order.
			destination.Clear();
			destination.AddRange ( itemMap.Values );
		}

		private void onReceiveRecord (Championships.ModelChampionshipRecord record)
		{
			// Removes the wait state first; with no location record, the screen simply returns to
			// this state.
			popCurrentState ();

			if (record.locationRecord != null) {
				// Shows the record as a free-hunt summary for the ranked entry's location, with
				// playerSummary false.
				this.pushState<StateUnifiedFreeHuntFinished> (new StartParameterUnifiedHuntFinished () {
					questState = record.locationRecord.questState,
					location = m_modelRankedChampionship.location,
					huntedAnimals = record.locationRecord.huntedAnimals,
					rewards = record.locationRecord.rewards,
					totalSpawnedAnimals = record.locationRecord.totalSpawnedAnimals,
					playerSummary = false,
					
					onClickReturn = () => {
						// Return and continue both just pop the summary back to this screen.
						popCurrentState ();
					},
					onClickContinue = () => {
						popCurrentState ();
					}
				});
			}
		}


		private delegate void OnClickSwitchButton ();


		/// <summary>
		/// Throttled by the input timestamp. It shows the previous championship with the switch
		/// button visible and labelled for going back to the current one.
		/// </summary>
		private void onClickSwitchToPreviousChampionship ()
		{
			if (ShouldAcceptInput ()) {
				UpdateLastInputTimestamp ();

				if (m_championshipInfo.previous != null) {					
					string rankForPlayer = Model.PlayerInfo.Get.rank;
					if (!string.IsNullOrEmpty (m_championshipInfo.previous.playerStartRank)) {
						rankForPlayer = m_championshipInfo.previous.playerStartRank;
					}
					// Set before setupWindowAndQueryRecords, which attaches this field to the
					// switch button.
					m_listenerOnClickSwitch = onClickSwitchToCurrentChampionship;
					setupWindowAndQueryRecords (m_championshipInfo.previous, rankForPlayer, true, Model.Common.GetText ("championship.ranking.button.switch.current"));
					// After setup, so the hunt buttons of a previous championship stay disabled
					// whatever isChampionshipActive reports.
					disableChampionshipHuntButtons ();
				}				
			}
		}

		/// <summary>
		/// The mirror of the previous switch; here setup alone sets the hunt buttons from
		/// isChampionshipActive.
		/// </summary>
		private void onClickSwitchToCurrentChampionship ()
		{
			if (ShouldAcceptInput ()) {
				UpdateLastInputTimestamp ();
				
				if (m_championshipInfo.current != null) {					
					string rankForPlayer = Model.PlayerInfo.Get.rank;
					if (!string.IsNullOrEmpty (m_championshipInfo.current.playerStartRank)) {
						rankForPlayer = m_championshipInfo.current.playerStartRank;
					}
					m_listenerOnClickSwitch = onClickSwitchToPreviousChampionship;
					setupWindowAndQueryRecords (m_championshipInfo.current, rankForPlayer, true, Model.Common.GetText ("championship.ranking.button.switch.previous"));
				}				
			}
		}
		
		
		/// <summary>
		/// Disables and greys the location buttons and every species button slot, whichever view is
		/// showing.
		/// </summary>
		private void disableChampionshipHuntButtons ()
		{
			if (m_viewLocationChampionship != null) {
				m_viewLocationChampionship.connector.locationHuntButton.interactable = false;
				m_viewLocationChampionship.connector.locationIconButton.interactable = false;
				m_viewLocationChampionship.connector.buttonGrayscale.grayscale = 1.0f;
			}
				
			if (m_viewSpeciesChampionship != null) {
				// speciesButtons and buttonsGrayscale are indexed with the length of
				// speciesHuntButtons, so they must be at least as long.
				for( int i=0; i<m_viewSpeciesChampionship.connector.speciesHuntButtons.Length; ++i) {
					m_viewSpeciesChampionship.connector.speciesHuntButtons[i].interactable = false;
					m_viewSpeciesChampionship.connector.speciesButtons[i].interactable = false;;
					m_viewSpeciesChampionship.connector.buttonsGrayscale[i].grayscale = 1.0f;
				}
			}
			
		}
		
		/// <summary>
		/// Throttled like the switch handlers; opens the generic info state with the Championships
		/// button id.
		/// </summary>
		private void onClickInfo()
		{
			if (ShouldAcceptInput ()) {
				UpdateLastInputTimestamp ();
				
				this.pushState<StateGenericInfo>(new GenericInfoParameters () { 
					buttonName = Model.Common.GetText("info.window.button"),
					scrollValue = 1,
					buttonID = "Championships"
				});	
			}
			
		}


		/// <summary>
		/// The location counterpart of setupViewSpecies: it throws when the entry is null or has no
		/// location, fills the description and placeholder rows, and sets the location and both
		/// buttons.
		/// </summary>
		private void setupViewLocation (Championships.ModelChampionship championship, Championships.ModelRankedChampionship modelRankedChampionship, bool showSwitchButton, string textOnSwitchButton)
		{
			if (modelRankedChampionship == null) {
				throw (new Exception ("modelRankedChampionship is null!"));
			}
			if (modelRankedChampionship.location == null) {
				throw (new Exception ("rankedChampionship has no location definition!"));
			}
			
			// Description
			if (string.IsNullOrEmpty (modelRankedChampionship.description)) {
				m_commonView.description = Model.Common.GetText ("championship.location.default.description");
			} else {
				m_commonView.description = Model.Common.GetText (modelRankedChampionship.description);
			}
			
			m_viewLocationChampionship.m_onUserAction = onLocationUserAction;
			m_viewLocationChampionship.records = buildLocationRecords (null, null, modelRankedChampionship);
			m_viewLocationChampionship.location = modelRankedChampionship.location;
			
			// Info button
			m_commonView.infoButton.onClick.RemoveAllListeners();
			m_commonView.infoButton.onClick.AddListener (onClickInfo);
			
			// Switch button
			m_commonView.switchButton.gameObject.SetActive (showSwitchButton);
			m_commonView.switchButtonText.text = textOnSwitchButton;
		}
		
		/// <summary>
		/// Same row order and placeholder rule as buildSpeciesRecords, producing location rows
		/// whose animals come from the record's location data.
		/// </summary>
		private List<Gui.ViewLocationChampionships.PlayerRecord> buildLocationRecords (ClientConnection.ChampionshipRecord playerRecord, ClientConnection.ChampionshipRecord[] records, Championships.ModelRankedChampionship modelRanked)
		{
			List<Gui.ViewLocationChampionships.PlayerRecord> viewRecords = new List<Gui.ViewLocationChampionships.PlayerRecord> ();
			
			string playerId = string.Empty;
			
			if ((playerRecord != null) && (playerRecord.points > 0.0f)) {
				playerId = playerRecord.portalId;
				viewRecords.Add (buildPlayerRecordForLocation (playerRecord, true, modelRanked));
			}
			
			int maxPosition = 0;
			
			if (records != null) {
				for (int i=0; i<records.Length; ++i) {
					viewRecords.Add (buildPlayerRecordForLocation (records [i], (playerId == records [i].portalId), modelRanked));
					
					if (maxPosition < records [i].position) {
						maxPosition = (int)records [i].position;
					}
				}
			}
			
			int lastRewardedPosition = modelRanked.getMaxRewardedPosition ();
			if (maxPosition < lastRewardedPosition) {
				for (int i = maxPosition + 1; i<=lastRewardedPosition; ++i) {
					viewRecords.Add (buildEmptyPlayerRecordForLocation (i, false, modelRanked));
				}
			}
			
			return viewRecords;
		}

		/// <summary>
		/// Puts navigation into free-hunt mode with the target path, unwinds the stack to
		/// ChooseRegion, and opens ChooseLocation on the target location.
		/// </summary>
		private void gotoLocation (Locations.Location locationToPlay)
		{
			Model.PlayerInfo.Get.mapNavigation.selectMode(ClientConnection.EnumTypes.GameMode.FREEHUNT);
			Model.PlayerInfo.Get.mapNavigation.currentPath.location = locationToPlay;
			Model.PlayerInfo.Get.mapNavigation.currentPath.region = locationToPlay.Region;
			this.popStatesUntil<ChooseRegion>(false);		
			this.pushState<ChooseLocation>(new StartParameterChooseLocation() {
				region = locationToPlay.Region,
				locationToOpen = locationToPlay,
				modeToPlay = ClientConnection.EnumTypes.GameMode.FREEHUNT
			});
		}

	}
}
