/*
 * Runs the loading screen between choosing a hunt and playing it. start resets the progress flags,
 * shows the loading view and sends an enter-location request, plus a ticket request when useTicket
 * is set and the location lists required tickets. The server response queues location, weather,
 * animal, weapon, ammo and buff assets into an AssetDownloader, which update ticks every frame.
 * When the downloader finishes, loadLocationEnd runs once: it instantiates or reuses the active
 * location, positions the player and enables tap-to-continue. The tap then switches to the play
 * state for the game mode, passing along the response and quest.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using ClientConnection;
using ClientConnection.Extensions;
using Sounds;
using Model;
using EnumTypes = ClientConnection.EnumTypes;
using Vector3 = UnityEngine.Vector3;
using Vector2 = UnityEngine.Vector2;

namespace GameStates
{
	public class LoadLocationParameter : SimpleStateMachine.StartParameter
	{
		public Locations.Location location;
		public EnumTypes.GameMode gameMode;

		public Items.Weapon weapon;
		public Items.Ammo ammo;
		/// <summary>
		/// Not set by the constructor, so it stays false unless the caller assigns it after
		/// construction.
		/// </summary>
		public bool useTicket;

		public Items.FreeHuntBuff freeHuntBuff;
		/// <summary>
		/// Also not set by the constructor; it is passed straight into the enter-location request.
		/// </summary>
		public EnumTypes.ETaskSource taskSource;

		public LoadLocationParameter(Locations.Location location, EnumTypes.GameMode gameMode,
		                             Items.Weapon weapon, Items.Ammo ammo, Items.FreeHuntBuff freeHuntBuff)
		{
			this.location = location;
			this.gameMode = gameMode;
			this.weapon = weapon;
			this.ammo = ammo;
			this.freeHuntBuff = freeHuntBuff;
		}
	}

	class LoadLocation : LetsHuntState
	{
		/// <summary>
		/// Set right after loadLocationEnd so the FINISHED branch of update runs that method only
		/// once; start clears it.
		/// </summary>
		public 	bool 						m_loadLocationEndCalled   = false;
		/// <summary>
		/// Starts true and becomes false after the first loadLocationEnd. start does not reset it,
		/// so a reused instance sees true only on its first load. It only decides whether falling
		/// leaves are instantiated.
		/// </summary>
		public bool							m_firstLocation			  = true;
		/// <summary>
		/// Stays null until the server response has been handled, and update ignores the
		/// downloader's state while it is null.
		/// </summary>
		private	EnterLocationResponse		m_enteringLocation        = null;
		private	Locations.Location			m_loadingLocation         = null;
		private	AssetDownloader				m_assetDownloader         = null;
		private LoadLocationParameter		m_startParameter 		  = null;
		private	bool						m_debugBundlesDownload    = false;
		private ViewLoadLocation			m_view                    = null;
		/// <summary>
		/// Each of these three flags counts for 3 extra units of work in updateGuiProgress, and
		/// loadLocationEnd sets them in order.
		/// </summary>
		private bool						m_weatherLoaded			  = false;
		private bool						m_locationPreparedToPlay  = false;
		private bool						m_playerPreparedToPlay    = false;

		public LoadLocation()
		{
			this.name = "load";
			m_hideAncestors = true;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			// The flags are cleared at every start because updateGuiProgress reads them.
			m_weatherLoaded  = false;
			m_locationPreparedToPlay = false;
			m_playerPreparedToPlay = false;

			// show old gui
			GuiUtils.oldGuiActive = true;

			Gui.HandleToCurrentLocationGUIBackground.disposeBackground();    // removing the old background from the current location		

			ViewFallbackBackground.get.showBackground(false);
			
			Log.resetLogTime();

			Sounds.SoundsManager.Get.pauseMusic();

			m_enteringLocation  = null;
			m_loadLocationEndCalled = false;

			base.start(parameter);

			// A new downloader is made on every start, so assets queued by an earlier load are not
			// carried over.
			m_assetDownloader = new AssetDownloader();

			// The parameter is read after base.start, and the code that follows expects a
			// LoadLocationParameter with a location and a weapon.
			m_startParameter  = (parameter as LoadLocationParameter);
			m_loadingLocation = m_startParameter.location;
			
			if(m_startParameter.useTicket && (m_startParameter.location.requiredTickets != null))
			{
                // The ticket query has no callback; only the enter-location query below is
                // followed up.
                Network.AskQuery(new ClientConnection.MessageUseTicketRequest(m_startParameter.location));
			}
				
			createUI();

			GameContext.Get.localGameEvents.dispatchEvent( new GameEvent_EnterLocation() { gameMode = m_startParameter.gameMode });

			m_debugBundlesDownload = DebugSettings.get.bundlesDownload;

			Utils.Assert(m_startParameter.weapon != null);

			// Tapping stays disabled until loadLocationEnd turns it on.
			m_view.tapToContinue = false;
            Network.AskQuery(new ClientConnection.MessageEnterLocation(m_startParameter.location,
				m_startParameter.gameMode, m_startParameter.weapon, m_startParameter.ammo, m_startParameter.freeHuntBuff, m_startParameter.taskSource,
                onEnterLocationResponse));
		}

		private void createUI()
		{
			m_view = new ViewLoadLocation();
			Screen.sleepTimeout = SleepTimeout.NeverSleep;        // prevent autoturning off of screen during the location loading
		}

		private void destroyUI()
		{
			if (m_view != null) { m_view.dispose(); m_view = null; }

			// Restores the system sleep timeout that createUI overrode.
			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}

		private void updateGuiProgress()
		{
			const float WORK_WEATHER  = 3.0f;
			const float WORK_LOCATION = 3.0f;
			const float WORK_PLAYER   = 3.0f;

			// Progress is read as (done, total), and three fixed 3-unit steps are added to the
			// total. For example, a downloader at (4, 10) gives a total of 19; with only the
			// weather step done the bar shows 7 / 19, about 0.37.
			Vector2 assetProgress = m_assetDownloader.Progress;
			assetProgress.y += (WORK_WEATHER + WORK_LOCATION + WORK_PLAYER);
			if (m_weatherLoaded)           { assetProgress.x += WORK_WEATHER; }
			if (m_locationPreparedToPlay)  { assetProgress.x += WORK_LOCATION; }
			if (m_playerPreparedToPlay)    { assetProgress.x += WORK_PLAYER; }

			m_view.progress = assetProgress.x / assetProgress.y;
		}

		public override void update()
		{
			base.update();
			m_assetDownloader.Update();

			// Nothing is checked until the server response has arrived, and nothing is checked
			// after loadLocationEnd has been called.
			if (m_enteringLocation != null && !m_loadLocationEndCalled)
			{
				switch (m_assetDownloader.State)
				{
					case BundleDownloader.EState.DOWNLOADING:
					{
						updateGuiProgress();
						break;
					}
					case BundleDownloader.EState.FINISHED:
					{
						m_view.progress = 1.0f;
						// The two stats events bracket loadLocationEnd: LOCATION_LOADED is sent
						// before it and LOCATION_PREPARED after it.
						Network.AskQuery(new ClientConnection.MessageEvent().initializeStatsAction(EnumTypes.StatsActionType.LOCATION_LOADED));
						loadLocationEnd();
						m_loadLocationEndCalled = true;
						Network.AskQuery(new ClientConnection.MessageEvent().initializeStatsAction(EnumTypes.StatsActionType.LOCATION_PREPARED));
						break;
					}
					case BundleDownloader.EState.ERROR:
					{
                        // crash is called only if no crash has happened yet, so an error state
                        // seen on later frames does not crash again.
                        if (!StartGame.crashed)
                        {
                            StartGame.crash(StartGame.CrashType.ASSET_DOWNLOADER_FAILED,
                                            "Asset downloader failed to download all models", 
                                            true);
                        }
						break;
					}
					default:
					{
						// Once the response is in, any downloader state other than DOWNLOADING,
						// FINISHED or ERROR throws.
						throw new System.Exception("DownloadState?");
					}
				}
			}
		}

		private void tappedToContinue()
		{
			// Player has to be instantiated
			if (!m_playerPreparedToPlay && !m_view.tapToContinue)
			{
				// Returns only when the player is not prepared and the view is not accepting taps;
				// either one being set lets the tap through.
				return;
			}

			// The listener is removed first so that a second tap cannot build another play state.
			m_view.removeTapToContinueListener(tappedToContinue);

			// The quest comes from findCurrentPlayQuest, which for freehunt and runhunt looks up
			// the drawnQuestId of the stored response.
			StartParameterPlayLocation startParameter = new StartParameterPlayLocation()
			{
				gameMode = m_startParameter.gameMode,
				location = m_startParameter.location,
				enterLocationResponse = m_enteringLocation,
				weapon = m_startParameter.weapon,
				ammo = m_startParameter.ammo,
				freeHuntBuff = m_startParameter.freeHuntBuff,

				quest = findCurrentPlayQuest()
			};

			// FREEHUNT and RUNHUNT have dedicated play states; MISSION and every other mode go to
			// MissionPlayLocationState.
			switch (m_startParameter.gameMode)
			{
				case EnumTypes.GameMode.FREEHUNT:
				{
					setState<FreehuntPlayLocationState>(startParameter);
					break;
				}
				case EnumTypes.GameMode.RUNHUNT:
				{
					setState<RunhuntPlayLocationState>(startParameter);
					break;
				}
				default:
				{
					setState<MissionPlayLocationState>(startParameter);
					break;
				}
			}

			// turn off all old editor gui
			GuiUtils.oldGuiActive = false;

			GameContext.Get.localGameEvents.dispatchEvent( new SoundEvent_LocationInstantiated()
			                                       { 
					gameMode = m_startParameter.gameMode, 
			});
		}

		public override void finish()
		{
			destroyUI();
			base.finish();
		}

		public override void hide()
		{
			base.hide();
			m_view.visible = false;
		}

		public override void unhide()
		{
			// The fallback background is hidden again whenever the state is unhidden.
			ViewFallbackBackground.get.showBackground(false);
			m_view.visible = true;
			base.unhide();
		}

		//
		// Helpers
		//
		private void onEnterLocationResponse(EnterLocationResponse enterLocation)
		{
			StartGame.Get.camerasActive = false;

            UnityEngine.Resources.UnloadUnusedAssets();
			downloadAssetsForLocation(enterLocation);
			downloadAssetsForAnimals(enterLocation);
			downloadAssetsForWeapon();
			downloadAssetsForBuffs();

			// The downloader is asked to unload unused content only after every asset needed for
			// this load has been added.
			m_assetDownloader.unloadUnused();

			updateGuiProgress();
			// The response is stored last, so update starts checking the downloader only after
			// every asset has been queued.
			m_enteringLocation = enterLocation;
		}

		private void downloadAssetsForLocation(EnterLocationResponse enterLocation)
		{
			// Weather comes from the response only when the server is enabled; otherwise it is
			// StartLocalGame's default, or SUNNY when there is no StartLocalGame. loadLocationEnd
			// repeats this rule so that the instantiated weather matches the queued cubemap.
			ClientConnection.EnumTypes.Weather weather;
			if (StartGame.Get.disableServer)
			{
				if (StartLocalGame.Get != null)
				{
					weather = StartLocalGame.Get.DefaultWeather;
				}
				else
				{
					weather = ClientConnection.EnumTypes.Weather.SUNNY;
				}
			}
			else
			{
				weather = (ClientConnection.EnumTypes.Weather)enterLocation.weather;
			}

			Locations.WeatherModel weatherModel;
			// A weather cubemap is queued only if the location defines one for that weather, while
			// the location itself is always queued.
			if (m_loadingLocation.cubeMaps.TryGetValue(weather, out weatherModel))
			{
				m_assetDownloader.Add(weatherModel);
			}

			m_assetDownloader.Add(m_loadingLocation);
		}

		private void downloadAssetsForAnimals(EnterLocationResponse enterLocation)
		{
			List<Animals.Animal> availableAnimals = new List<Animals.Animal>();

			// A null list queues every animal the location uses, while a non-null empty list
			// queues none.
			if (enterLocation.unlockedAnimalsForCurrentQuest == null)
			{
				availableAnimals.AddRange(m_loadingLocation.UsedAnimals());
			}
			else
			{
				foreach (uint unlockedAnimalId in enterLocation.unlockedAnimalsForCurrentQuest)
				{
					int animalId = (int)unlockedAnimalId;
					Animals.Animal animal;
					// Unknown ids are logged and skipped rather than failing the load.
					if (Animals.Animal.Dictionary.TryGetValue(animalId, out animal))
					{
						availableAnimals.Add(animal);
					}
					else
					{
						Log.Warning("unknown animal id in unlocked: " + animalId);
					}
				}
			}

			for (int i=0; i < availableAnimals.Count; i++)
			{
				m_assetDownloader.Add(availableAnimals[i]);
			}
		}

		private void downloadAssetsForWeapon()
		{
			// With local graphics, every item in the dictionary is queued. Otherwise only the
			// chosen weapon, its upgrades and the ammo are queued, and a missing weapon or missing
			// ammo throws.
			if (StartGame.Get.localGfx)
			{
				foreach (Items.Item item in Items.Item.Dictionary.Values)
				{
					m_assetDownloader.Add(item);
				}
			}
			else
			{
				if (m_startParameter.weapon == null)
				{
                    throw new System.SystemException("you cannot enter location with empty weapon");
				}
				else
				{
					Items.Weapon weapon = m_startParameter.weapon;
					m_assetDownloader.Add(weapon);

					var usedUpgrades = WeaponUpgrades.WeaponUpgradeUtils.getAllUpgrades(weapon);
					foreach (Items.Upgrade upgrade in usedUpgrades)
					{
						m_assetDownloader.Add(upgrade);
					}
				}
			
				if (m_startParameter.ammo == null)
				{
					throw new System.SystemException("you cannot enter location with empty ammo");
				}
				else
				{
					m_assetDownloader.Add(m_startParameter.ammo);
				}
			}
		}

		private void downloadAssetsForBuffs()
		{
			// Every buff type is tried, and types with no matching equipment item are skipped.
			foreach (EnumTypes.EquipmentBuffType item in Enum.GetValues(typeof(EnumTypes.EquipmentBuffType)))
			{
				var equipment = Items.Item.findEquipmentBuff(item);
				if (equipment != null)
				{
					m_assetDownloader.Add(equipment);
				}
			}
		}

		//download of everything is done
		private void loadLocationEnd()
		{	
			updateGuiProgress();

			ClientConnection.EnumTypes.Weather weather;
			if (StartGame.Get.disableServer)
			{
				if (StartLocalGame.Get != null)
				{
					weather = StartLocalGame.Get.DefaultWeather;
				}
				else
				{
					weather = ClientConnection.EnumTypes.Weather.SUNNY;
				}
			}
			else
			{
				weather = (ClientConnection.EnumTypes.Weather)m_enteringLocation.weather;
			}
			
			// The current active location is reused only when both the location and the weather
			// match; otherwise a new one is instantiated.
			if (Locations.ActiveLocation.Get == null
			    || Locations.ActiveLocation.Get.Location != m_loadingLocation
			    || Locations.ActiveLocation.Get.weather != weather)
			{
				// Falling leaves are instantiated only with local graphics and only on the first
				// load of this instance.
				bool instantiateFallingLeaves = StartGame.Get.localGfx && m_firstLocation;
				Locations.ActiveLocation.instantiate(m_loadingLocation, instantiateFallingLeaves, weather);
			}
			// The response is handed to whichever active location is now current, whether reused
			// or new.
			Locations.ActiveLocation.Get.setEnterLocationResponse(m_enteringLocation);

			m_weatherLoaded = true;
			createPlayerOnLocation(Locations.ActiveLocation.Get.locationBehaviour);

			m_firstLocation = false;
			updateGuiProgress();

			// The location's player position index is set before preparePlayerToPlay reads the
			// initial position and rotation from the same active location.
			prepareLocationToPlay();
			m_locationPreparedToPlay = true;
			updateGuiProgress();

			preparePlayerToPlay();
			m_playerPreparedToPlay = true;
			updateGuiProgress();

            // From this point the tap listener can move on to the play state.
            m_view.tapToContinue = true;
            m_view.addTapToContinueListener(tappedToContinue);
		}

		private void prepareLocationToPlay()
		{
			// Stays 0 when there is no server and no StartLocalGame.
			int playerPositionIndex = 0;

			if (StartGame.Get.disableServer)
			{
				// Without a server, StartLocalGame.Get may be null, as the weather lookup allows.
				if (StartLocalGame.Get != null)
				{
					playerPositionIndex = StartLocalGame.Get.playerPositionIndex;
				}
			}
			else
			{
				Missions.Quest quest = findCurrentPlayQuest();
				playerPositionIndex = quest.playerPositionIndex;
			}

			Locations.ActiveLocation.Get.setPlayerPositionIndex(playerPositionIndex);
		}

		private Missions.Quest findCurrentPlayQuest()
		{
			// MISSION uses the location's current mission quest. FREEHUNT and RUNHUNT search their
			// quest lists for the id drawn by the server, which needs m_enteringLocation to be
			// set. Other modes give null, and so does a search with no match.
			switch (m_startParameter.gameMode)
			{
				case EnumTypes.GameMode.MISSION:
				{
					return m_startParameter.location.mission.current();
				}
				case EnumTypes.GameMode.FREEHUNT:
				{
					var foundQuest = m_startParameter.location.freeHuntQuests.Find(q => q.Id == m_enteringLocation.drawnQuestId);
					return foundQuest;
				}
				case EnumTypes.GameMode.RUNHUNT:
				{
					var foundQuest = m_startParameter.location.runHuntQuests.Find(q => q.Id == m_enteringLocation.drawnQuestId);
					return foundQuest;
				}
				default:
				{
					return null;
				}
			}
		}

		private void preparePlayerToPlay()
		{
			// The Player component lives on the main camera. It reads its settings, is placed at
			// the location's initial position and rotation, has its rotation block applied, and
			// then starts the location with the chosen weapon and ammo.
			Player player = StartGame.Get.MainCamera.GetComponent<Player>();
			player.readSettings();

			Vector3 position;
			Quaternion rotation;
			Locations.ActiveLocation.Get.initialPositionRotation(out position, out rotation);
			player.setPositionRotation(position, rotation, true);
			player.applyRotationBlock(true);
			
			player.playLocationBegin(m_startParameter.weapon, m_startParameter.ammo);
		}
		
		private void createPlayerOnLocation(LocationBehaviour locationBehaviour) { }

		protected override bool isTopbarOn()
		{
			return false;
		}
	}
}
