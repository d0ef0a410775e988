/*
 * Runs the client's startup as a set of named init tasks that update advances once per frame, with
 * network callbacks marking the replies. Each task finished adds its weight to the splash screen's
 * progress bar. The main chain is social profile, then model timestamp, then model load, then the
 * player and shop queries. The shop reply opens a batch of further queries and asset preloads, and
 * the player reply opens the player-service sign-in. When every task is done, the state either
 * restarts through the social API or sets House and pushes ChooseRegion; start must run before
 * update, because it builds the task table and the splash screen.
 */
using System;
using System.Collections.Generic;
using Assets.Code.Utils;
using ClientConnection;
using Gui;
using LHNetwork.DownloadBundlesOnDemand;
using Locations;
using SimpleStateMachine;
using UnityEngine;
using AssetBundle = UnityEngine.AssetBundle;

namespace GameStates
{
	public class Initial : SimpleStateMachine.State
	{
		/// <summary>
		/// Created lazily in update for location "location.tu.0" and polled there until it
		/// finishes; start resets it so that a restarted state builds a new one.
		/// </summary>
		LocationDownloader m_downloader;

		/// <summary>
		/// start makes one table entry for every value here, so any value added must be marked done
		/// somewhere, or allTasksDone never returns true. Some pairs are marked together with no
		/// request between them and only count as progress steps.
		/// </summary>
		enum InitTask
		{
			INIT_START,
			SOCIAL_PROFILE_REQUESTED,
			SOCIAL_PROFILE_RESPONDED,
			SEND_PLAYER_REQUEST,
			RECEIVED_PLAYER_RESPONSE,
			GOOGLE_PAYMENTS_READY,
			PLAYER_SERVICE_LOGIN_ATTEMPT,
			PLAYER_SERVICE_LOGIN_FINISHED,
			MODEL_TS_SEND,
			MODEL_TIMESTAMP,
			MODEL_REQUESTED,
			MODEL_RESPONSE,
			GOLDPACKS_REQUESTED,
			GOLDPACKS_RESPONDED,
			FRIENDS_REGISTERED,
			CHAMPIONSHIP_REQUESTED,
			TOURNAMENT_REQUESTED,
			RECEIVED_SHOP_RESPONSE,
			WORLD_MAP_PREPARED,
			INITIAL_REGION_CREATED,
			INITIAL_REGION_DOWNLOADED,
			SPLASH_SCREENS_DOWNLOADED,
			MAILBOX_REQUESTED,
			MAILBOX_RECEIVED,
			INBOX_REQUESTED,
			INBOX_RESPONSE,
			DAILY_QUEST_REQUESTED,
			DAILY_QUEST_RESPONSE,
			GIFTS_REQUESTED,
			GIFTS_RESPONSE,
			OPTIONAL_RESET_TUTORIALS_REQUEST,
			OPTIONAL_RESET_TUTORIALS_DONE,
			REGION_STATE_REQUESTED,
			REGION_STATE_RECEIVED,
			CURRENT_SUB_REQUESTED,
			CURRENT_SUB_RECEIVED,
			PRELOAD_ALASKA_REGION_STARTED,
			PRELOAD_ALASKA_REGION_DONE,
			PRELOAD_ALASKA_LOCATION
		}

		/// <summary>
		/// Per-task record: the weight that taskDone adds to splash progress, and whether the task
		/// has finished.
		/// </summary>
		class InitTaskInfo
		{
			public float progressWeight;
			public bool done;
		}

		Dictionary<InitTask, InitTaskInfo> m_tasks = new Dictionary<InitTask, InitTaskInfo>();

		/// <summary>
		/// Time of the last task finished or the last stall log; m_notDoneDelta gathers stall time
		/// across logs and is reset to zero by taskDone.
		/// </summary>
		float m_lastTaskTime;
		float m_notDoneDelta = 0;

		public Initial()
		{
			name = "initial";
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException if this runs before start has filled
		/// the table.
		/// </summary>
		private bool isTaskDone(InitTask task)
		{
			return m_tasks[task].done;
		}

		private void taskDone(InitTask task)
		{
			// The guard makes repeat calls harmless, so a task never adds its weight twice or
			// resets the stall timer twice. The log line holds the task name and the seconds since
			// the previous one finished, for example "MODEL_TIMESTAMP,+0.42".
			if (!m_tasks[task].done)
			{
				m_tasks[task].done = true;
				// destroyUI nulls the splash screen, so a callback arriving after finish still
				// marks its task but leaves the UI alone.
				if (null != m_splashScreen)
				{
					m_splashScreen.progress += m_tasks[task].progressWeight;
				}
				InternalLog.appendLine(task.ToString() + ",+" + (Time.realtimeSinceStartup - m_lastTaskTime).ToString("0.00"));
				m_lastTaskTime = Time.realtimeSinceStartup;
				m_notDoneDelta = 0;
			}
		}

		/// <summary>
		/// Stops at the first unfinished task in enumeration order, so only that task is reported.
		/// A log is written at most once per five seconds of stall, because m_lastTaskTime is moved
		/// forward at each log, and it carries the network log string when a network exists.
		/// </summary>
		private bool allTasksDone()
		{
			foreach (KeyValuePair<InitTask, InitTaskInfo> pair in m_tasks)
			{
				if (!pair.Value.done)
				{
					float delta = Time.realtimeSinceStartup - m_lastTaskTime;
					const float logInterval = 5;
					if (delta > logInterval)
					{
						m_notDoneDelta += delta;
						m_lastTaskTime = Time.realtimeSinceStartup;
						string networkStr = null != Network.instance ? Network.instance.getLogString() : "no network";
						Debug.Log("init task " + pair.Key + " not done since: " + (delta + m_notDoneDelta).ToString("0.00") + "\n" + networkStr);
					}
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// The table is rebuilt with weight 1 per task before createUI, because createUI sums the
		/// weights into progressMax. INIT_START is marked last, so with the 39 values the bar
		/// starts at 1 of 39.
		/// </summary>
		public override void start(StartParameter parameter)
		{
			InternalLog.appendLine("--START: ");
			m_scheduleRestart = false;
			AssetsInResources.AssetsInResourcesManager.prepare();
			m_downloader = null;

			m_tasks.Clear();
			foreach (InitTask task in Enum.GetValues(typeof(InitTask)))
			{
				InitTaskInfo tmp = new InitTaskInfo();
				tmp.progressWeight = 1f;
				tmp.done = false;
				m_tasks[task] = tmp;
			}

			createUI();

			taskDone(InitTask.INIT_START);
		}

		bool m_scheduleRestart;
		bool m_logo_set = false;

		/// <summary>
		/// Each block checks the tasks it waits on and marks its own "requested" task, so its query
		/// goes out once, however many frames pass.
		/// </summary>
		public override void update()
		{
			// The push does not return, so the init steps below still run in this frame.
			if (InvasiveNotifications.InvasiveNotificationsQueue.Get.needToShowNotification())
			{
				m_state_machine.dispatchTransition(
					typeof(DisplayInvasiveNotification),
					StateMachine.ECommandMode.PUSH,
					null
				);
			}

			if (!m_logo_set && SocialConnection.SocialApi.Instance.startupInfo != null && m_splashScreen != null)
			{
				m_logo_set = true;
			}

			// Fires when the messenger status is not OK, or when the oldest waiting query has
			// waited more than 45 seconds. Status is set back to OK before Reconnecting is pushed,
			// and the return skips every init step in this frame.
			if (LHNetwork.HttpMessenger.EStatus.OK != LHNetwork.HttpMessenger.Get.getStatus()
				|| (LHNetwork.HttpMessenger.Get.hasAnyWaitingQueries()
				&& LHNetwork.HttpMessenger.Get.getOldestQueryWaitDuration() > 45.0f))
			{
				Log.Warning("asking player for reconnection after http timeout.");
				LHNetwork.HttpMessenger.Get.setStatus(LHNetwork.HttpMessenger.EStatus.OK);
				m_state_machine.dispatchTransition(
					typeof(StateReconnecting),
					StateMachine.ECommandMode.PUSH,
					null
				);
				return;
			}

			// No task moves past INIT_START until a Network instance exists.
			if (null == Network.instance)
				return;

			// Called on every frame; its callback marks the payments-ready task, which taskDone
			// guards against repeats.
			Payments.LHPayments.initializeWhenNecessary(() => taskDone(InitTask.GOOGLE_PAYMENTS_READY));

			// The request task is marked before the query goes out, which keeps it to one send;
			// the reply lambda in updateSocialProfile marks SOCIAL_PROFILE_RESPONDED.
			if (!isTaskDone(InitTask.SOCIAL_PROFILE_REQUESTED))
			{
				FacebookWrapper.get().handleDefferedUrl();

				taskDone(InitTask.SOCIAL_PROFILE_REQUESTED);

				updateSocialProfile();
			}

			// The model timestamp is asked for only after the social profile reply has arrived.
			if (isTaskDone(InitTask.SOCIAL_PROFILE_RESPONDED))
			{
				if (!isTaskDone(InitTask.MODEL_TS_SEND))
				{
					Network.AskQuery(new MessageModelTimestampRequest(onModelTimestampResponse));
					taskDone(InitTask.MODEL_TS_SEND);
				}
			}

			// Loads the model with the timestamp and version kept by onModelTimestampResponse. The
			// texts query is picked by the compression flag, and no task waits for its reply.
			if (isTaskDone(InitTask.MODEL_TIMESTAMP) && !isTaskDone(InitTask.MODEL_REQUESTED))
			{
				Model.ModelLoader.Get.loadModel(onModelResponse, m_modelTimestamp, m_modelVersion);
				taskDone(InitTask.MODEL_REQUESTED);

				if (Model.GameContext.Get.useModelCompression)
					Network.AskQuery(new MessageCompressedTexts());
				else
					Network.AskQuery(new MessageTexts());
			}

			// Three cases. Without player-service support, the task finishes at once. On a first
			// launch (no "hasAlreadyPlayed" pref), the pref is written and the task waits for
			// onSignInToPlayerService. Otherwise sign-in is tried with no callback and the task is
			// not held up.
			if (isTaskDone(InitTask.RECEIVED_PLAYER_RESPONSE))
			{
				if (!isTaskDone(InitTask.PLAYER_SERVICE_LOGIN_ATTEMPT))
				{
					taskDone(InitTask.PLAYER_SERVICE_LOGIN_ATTEMPT);
					if(!(SocialConnection.SocialApi.Instance.isSupportingSignInToPlayerService()))
						taskDone(InitTask.PLAYER_SERVICE_LOGIN_FINISHED);
					else if (!PlayerPrefs.HasKey("hasAlreadyPlayed"))
					{
                        PlayerPrefs.SetInt("hasAlreadyPlayed", 1);
						SocialConnection.SocialApi.Instance.tryToSignInToPlayerService(onSignInToPlayerService);
					}
					else
					{
						SocialConnection.SocialApi.Instance.tryToSignInToPlayerService(null);
						taskDone(InitTask.PLAYER_SERVICE_LOGIN_FINISHED);
					}
				}
			}

			// The shop reply only comes after the model reply, through askForPlayerAndShop, so
			// every step below waits for the model.
			if (isTaskDone(InitTask.RECEIVED_SHOP_RESPONSE))
			{
				// Goldpacks also need payments to be ready; onGoldPacksResponse removes this
				// listener after the first reply.
				if (isTaskDone(InitTask.GOOGLE_PAYMENTS_READY))
				{
					if (!isTaskDone(InitTask.GOLDPACKS_REQUESTED))
					{
						taskDone(InitTask.GOLDPACKS_REQUESTED);
						Model.GameContext.Get.goldpacksModel.addGoldpacksListener(onGoldPacksResponse);
						Model.GameContext.Get.goldpacksModel.refreshGoldpacks();
					}
				}

				if (!isTaskDone(InitTask.INITIAL_REGION_CREATED))
				{
					// Sets the initial region and marks both of its tasks in one step, with no
					// download.
					Region.initialRegion = Region.findByXMLID("region.alaska");
					taskDone(InitTask.INITIAL_REGION_DOWNLOADED);
					taskDone(InitTask.INITIAL_REGION_CREATED);
				}

				if (!isTaskDone(InitTask.FRIENDS_REGISTERED))
				{
					taskDone(InitTask.FRIENDS_REGISTERED);
					SocialConnection.ProfileManager.Instance.registerFriends();
				}

				if (!isTaskDone(InitTask.CHAMPIONSHIP_REQUESTED))
				{
					taskDone(InitTask.CHAMPIONSHIP_REQUESTED);
					Model.GameContext.Get.getChampionshipsInfoDownloader().downloadInfo(null);
				}

				if (!isTaskDone(InitTask.TOURNAMENT_REQUESTED))
				{
					taskDone(InitTask.TOURNAMENT_REQUESTED);
					Model.GameContext.Get.tournamentManager.readInfo(null);
				}

				// The mailbox waits for the goldpacks reply, so a slow payments setup also holds
				// it back.
				if (!isTaskDone(InitTask.MAILBOX_REQUESTED))
				{
					if (isTaskDone(InitTask.GOLDPACKS_RESPONDED))
					{
						Model.GameContext.Get.mailbox.readMail(onMailboxResponse);
						taskDone(InitTask.MAILBOX_REQUESTED);
					}
				}

                if(!isTaskDone(InitTask.INBOX_REQUESTED))
                {
                    int howMuch = Model.ModelSettings.get.getInt("howManyMessagesToReadFromInbox", 3);
                    // A setting of 0 sends no request and marks INBOX_RESPONSE done. A negative
                    // setting is clamped to 0 but still sends the request.
                    if(0 != howMuch)
                    {
                        if(0 > howMuch)
                            howMuch = 0;
                        MessagePeekMessagesFromInboxRequest message = new MessagePeekMessagesFromInboxRequest(
                            howMuch,
                            (List<Inbox.ReceivedMessage> messages) =>
                            {
                                Inbox.InboxMessages.messages.AddRange(messages);
                                taskDone(InitTask.INBOX_RESPONSE);
                            }
                        );
                        Network.AskQuery(message);
                    }
                    else
                        taskDone(InitTask.INBOX_RESPONSE);
                    taskDone(InitTask.INBOX_REQUESTED);
                }

                // The task is marked first, so the query goes out once; the reply refreshes the
                // daily quest state and marks DAILY_QUEST_RESPONSE.
                if (!isTaskDone(InitTask.DAILY_QUEST_REQUESTED))
                {
                    taskDone(InitTask.DAILY_QUEST_REQUESTED);
                    Network.AskQuery(new MessageRefreshDailyQuest(
                        response =>
                        {
                            Model.GameContext.Get.dailyQuestState.refresh(response);
                            taskDone(InitTask.DAILY_QUEST_RESPONSE);
                        })
                    );
                }

                if (!isTaskDone(InitTask.GIFTS_REQUESTED))
                {
                    taskDone(InitTask.GIFTS_REQUESTED);
                    Network.AskQuery(new MessageRefreshGifts(
                        response =>
                        {
                            Model.GameContext.Get.giftsState.refresh(response);
                            taskDone(InitTask.GIFTS_RESPONSE);
                        })
                    );
                }

				// The query uses the unlocked region with the lowest order, or "region.alaska"
				// when no region is unlocked.
				if (!isTaskDone(InitTask.REGION_STATE_REQUESTED))
				{
					taskDone(InitTask.REGION_STATE_REQUESTED);

                    // At first try to send message to the lowest unlocked region
                    Region lowestRegion = this.findUnlockedRegionOfLowestOrder();
                    if (lowestRegion == null)
                    {
                        lowestRegion = Region.findByXMLID("region.alaska");
                        Log.Warning("There is no any unlocked region. Going to meditate in infinite loop...");
                    }

                    Network.AskQuery(new MessageRegionState(
                        lowestRegion,
                        () =>
                        {
                            taskDone(InitTask.REGION_STATE_RECEIVED);
                        })
                    );
				}

				if (!isTaskDone(InitTask.CURRENT_SUB_REQUESTED))
				{
					taskDone(InitTask.CURRENT_SUB_REQUESTED);
					Network.AskQuery(new MessageCurrentSub(() => taskDone(InitTask.CURRENT_SUB_RECEIVED)));
				}

				if (!isTaskDone(InitTask.OPTIONAL_RESET_TUTORIALS_REQUEST))
				{
					taskDone(InitTask.OPTIONAL_RESET_TUTORIALS_REQUEST);
					taskDone(InitTask.OPTIONAL_RESET_TUTORIALS_DONE);
				}

				// Counts only bundles that are neither local nor loaded already, and queues each
				// one at HIGH priority. For example, if the map bundle is missing and the icon
				// bundle is loaded, the count is 1 and DONE waits for alaskaRegionBundleLoaded. A
				// count of 0 marks DONE here.
				if (!isTaskDone(InitTask.PRELOAD_ALASKA_REGION_STARTED))
				{
					taskDone(InitTask.PRELOAD_ALASKA_REGION_STARTED);
					Region alaska_region = Region.findByXMLID("region.alaska");

					string region_bundle_name = alaska_region.getPathToRegionMap().m_bundle;
					AssetBundle region_bundle = BundlesManager.Get.getAssetBundle(region_bundle_name);
					if (!AssetsInResources.AssetsInResourcesManager.Get.isLocal(region_bundle_name) && null == region_bundle)
					{
						Debug.Log("Downloading bundle: " + region_bundle_name);
						++m_alaskaRegionBundlesToLoad;
						BundlesManager.Get.addBundleToDownload(
							region_bundle_name, alaskaRegionBundleLoaded,
							BundlesManager.EDownloadPriority.HIGH);
					}

					string region_icon_bundle_name = alaska_region.iconBundleName;
					AssetBundle region_icon_bundle = BundlesManager.Get.getAssetBundle(region_icon_bundle_name);
					if (!AssetsInResources.AssetsInResourcesManager.Get.isLocal(region_icon_bundle_name) && null == region_icon_bundle)
					{
						Debug.Log("Downloading bundle: " + region_icon_bundle_name);
						++m_alaskaRegionBundlesToLoad;
						BundlesManager.Get.addBundleToDownload(
							region_icon_bundle_name, alaskaRegionBundleLoaded,
							BundlesManager.EDownloadPriority.HIGH);
					}

					if (0 == m_alaskaRegionBundlesToLoad)
					{
						taskDone(InitTask.PRELOAD_ALASKA_REGION_DONE);
					}
				}

				// The poll runs before creation, so in the frame that creates the downloader it is
				// not polled yet. When it reports FINISHED, setFinished runs before the task is
				// marked; if no download is needed, the task is marked at once.
				if (!isTaskDone(InitTask.PRELOAD_ALASKA_LOCATION))
				{
					if (null != m_downloader)
					{
						m_downloader.Update();
						if (LocationDownloader.EState.FINISHED == m_downloader.state)
						{
							m_downloader.setFinished();
							taskDone(InitTask.PRELOAD_ALASKA_LOCATION);
						}
					}
					if (null == m_downloader)
					{
						Location firstSolo = Location.findByXMLID("location.tu.0");
						m_downloader = new LocationDownloader(firstSolo);
						if (m_downloader.downloadIsNeeded())
						{
							m_downloader.download();
						}
						else
						{
							taskDone(InitTask.PRELOAD_ALASKA_LOCATION);
						}
					}
				}
			}

			// Once all tasks are done, a restart flag set by sign-in takes priority. Otherwise
			// GameStarted guards the transitions, so they run once: House is set as the base state
			// and ChooseRegion is pushed on top of it.
			if (allTasksDone())
			{
				InternalLog.appendLine("--all tasks done--");

				if (m_scheduleRestart)
				{
					Log.Info("--- restart has been scheduled at Initial... ---", Log.ECategory.DEFAULT);
					SocialConnection.SocialApi.Instance.restartAndLogWithCredentialsQuietly();
				}
				else if (null != Network.instance && !Network.instance.GameStarted)
				{
					maintenanceBeforeLeavingInitial();
					InternalLog.appendLine("--after maintenance--");

					Network.instance.GameStarted = true;
					m_state_machine.dispatchTransition(
						typeof(House),
						StateMachine.ECommandMode.SET,
						null
					);

					m_state_machine.dispatchTransition(
						typeof(ChooseRegion),
						StateMachine.ECommandMode.PUSH,
						new StartParameterChooseRegion()
					);
				}
			}
		}

		/// <summary>
		/// Every handled result finishes the sign-in task; RESTART_REQUIRED also sets the flag that
		/// update reads once all tasks are done.
		/// </summary>
		private void onSignInToPlayerService(SocialConnection.SocialApi.EPlayerServiceResult result)
		{
			switch(result)
			{
			case SocialConnection.SocialApi.EPlayerServiceResult.FAILED:
				Debug.Log("------onSignInToGooglePlayGames = failed"); 
				taskDone(InitTask.PLAYER_SERVICE_LOGIN_FINISHED);
				break;
			case SocialConnection.SocialApi.EPlayerServiceResult.RESTART_REQUIRED:
				m_scheduleRestart = true;
				Debug.Log("------onSignInToGooglePlayGames = scheduling restart"); 
				taskDone(InitTask.PLAYER_SERVICE_LOGIN_FINISHED);
				break;
			case SocialConnection.SocialApi.EPlayerServiceResult.SUCCEED:
				Debug.Log("------onSignInToGooglePlayGames = success"); 
				taskDone(InitTask.PLAYER_SERVICE_LOGIN_FINISHED);
				break;
			}
		}

		/// <summary>
		/// Gets unlocked region with lowest order.
		/// </summary>
		/// <returns>unlocked region of lowest order, null if there is no any unlocked region</returns>
		private Region findUnlockedRegionOfLowestOrder()
        {
            Region resultRegion = null;
            foreach (KeyValuePair<int, Region> kvp in Region.Dictionary)
            {
                Region region = kvp.Value;
                if (!region.isLocked())
                {
                    // first time
                    if (resultRegion == null)
                    {
                        resultRegion = region;
                        continue;
                    }

                    // The strict comparison keeps the first region met when two orders are equal,
                    // so ties go by dictionary order.
                    if (resultRegion.order > region.order)
                    {
                        resultRegion = region;
                    }
                }
            }
            return resultRegion;
        }

		/// <summary>
		/// Works as a one-shot listener: it takes itself off, so later goldpacks refreshes don't
		/// call it.
		/// </summary>
		private void onGoldPacksResponse(GoldPacks.GoldPacksModel model)
		{
			Model.GameContext.Get.goldpacksModel.removeGoldpacksListener(onGoldPacksResponse);
			taskDone(InitTask.GOLDPACKS_RESPONDED);
		}

		/// <summary>
		/// Puts back the system sleep timeout through destroyUI and nulls the splash screen, so
		/// later taskDone calls skip progress.
		/// </summary>
		public override void finish()
		{
			Application.ExternalCall("unitySendInitReport", "app-ends-initial-load");
			Sounds.SoundsManager.Get.playMusic();
			destroyUI();
		}

		/// <summary>
		/// One reply finishes three tasks. It turns on network notifications and then sends the
		/// player and shop queries that the rest of startup waits on.
		/// </summary>
		void onModelResponse(ClientConnection.ModelResponse response)
		{
			taskDone(InitTask.MODEL_RESPONSE);

			Model.GameContext.Get.gameModelInitialized = true;

			Log.Info("model received so enabling network notifications.", Log.ECategory.DEFAULT);
			Network.instance.enableNotifications = true;

			taskDone(InitTask.WORLD_MAP_PREPARED);
			taskDone(InitTask.SPLASH_SCREENS_DOWNLOADED);

			Network.AskQuery(new MessageMapStateRequest());
			
			askForPlayerAndShop();
		}

		uint m_modelTimestamp;
		uint m_modelVersion;

		/// <summary>
		/// Keeps the values that the model load in update passes on.
		/// </summary>
		void onModelTimestampResponse(uint timestamp, uint version)
		{
			m_modelTimestamp = timestamp;
			m_modelVersion = version;
			taskDone(InitTask.MODEL_TIMESTAMP);
		}

		Gui.ViewSplashScreen m_splashScreen;

		/// <summary>
		/// The shop reply marks RECEIVED_SHOP_RESPONSE, which opens the large shop-gated block in
		/// update.
		/// </summary>
		void askForPlayerAndShop()
		{
			Network.AskQuery(new MessagePlayer(onFirstEverPlayerResponse));
			taskDone(InitTask.SEND_PLAYER_REQUEST);
			Network.AskQuery(new MessageShop(onShopResponse));
		}

		void onFirstEverPlayerResponse(PlayerResponse response)
		{
			taskDone(InitTask.RECEIVED_PLAYER_RESPONSE);
		}

		/// <summary>
		/// When debug inputs are allowed, a MiniFps is also made.
		/// </summary>
		void onShopResponse(ShopResponse response)
		{
			taskDone(InitTask.RECEIVED_SHOP_RESPONSE);

			if (Model.DebugSettings.get.allowDebugInputs)
				Model.GameContext.Get.miniFPS = new MiniFps();
		}

		void onInitialRegionDownload(AssetBundle bundle)
		{
			--m_numBundlesToPreLoad;
			if (m_numBundlesToPreLoad == 0)
			{
				taskDone(InitTask.INITIAL_REGION_DOWNLOADED);
			}
		}

		void onMailboxResponse(Mailbox.PlayerMailbox mailbox)
		{
			taskDone(InitTask.MAILBOX_RECEIVED);
		}

		public override void freeze()
		{
		}

		public override void unfreeze()
		{
		}

		public override void hide()
		{
		}

		public override void unhide()
		{
		}

		int m_numBundlesToPreLoad;

		int m_alaskaRegionBundlesToLoad;

		/// <summary>
		/// Progress starts at 0 and progressMax is the sum of the weights, 39 with weight 1 each.
		/// It relies on start having filled m_tasks. The screen is kept awake until destroyUI
		/// restores the system setting.
		/// </summary>
		private void createUI()
		{
			m_splashScreen = new Gui.ViewSplashScreen();
			m_splashScreen.progress = m_splashScreen.progressMax = 0;
			foreach (InitTaskInfo pair in m_tasks.Values)
				m_splashScreen.progressMax += pair.progressWeight;

			Screen.sleepTimeout = SleepTimeout.NeverSleep;
		}

		private void destroyUI()
		{
			m_splashScreen.dispose();
			m_splashScreen = null;

			Screen.sleepTimeout = SleepTimeout.SystemSetting;
		}

		/// <summary>
		/// Called once, just before GameStarted is set, so these refreshes and queries go out once
		/// per game start.
		/// </summary>
		private void maintenanceBeforeLeavingInitial()
		{
			Model.PlayerInfo.Get.mapNavigation.updateRecentPlayerPathFromServer();
			sendTimeoutStats();

			HuntingInfo.HuntedAnimalGameFlow.init();

			if (Model.ModelSettings.get.getBool("extEventsEnabled", false))
				Network.AskQuery(new MessageExtEventsState(null));

			Model.GameContext.Get.offerpacksManager.refresh(null);
		}

		/// <summary>
		/// Reads the stored timeout counters, 0 when they are absent, and sends them with the hunt
		/// count first and the total second.
		/// </summary>
		public void sendTimeoutStats()
		{
			int httpTimeoutsNum = PlayerPrefs.GetInt(MessageSlowConnectionStats.TIMEOUTS_NUM, 0);
			int httpHuntTimeoutsNum = PlayerPrefs.GetInt(MessageSlowConnectionStats.HUNT_TIMEOUTS_NUM, 0);
			MessageSlowConnectionStats message =
				new MessageSlowConnectionStats(httpHuntTimeoutsNum, httpTimeoutsNum);
			Network.AskQuery(message);
		}

		/// <summary>
		/// Only the first social profile in the reply is used, and its name is written to the
		/// startup info before SOCIAL_PROFILE_RESPONDED is marked.
		/// </summary>
		private void updateSocialProfile()
		{
			MessageSocialProfileRequest request = new MessageSocialProfileRequest(
				SocialConnection.Android.SocialApiMobile.instance.getLogin(),
				response =>
				{
					SocialConnection.SocialApi.Instance.startupInfo.playerSocialProfile.Name = response.socialProfiles[0].name;
					taskDone(InitTask.SOCIAL_PROFILE_RESPONDED);
				}
			);
			Network.AskQuery(request);
		}

		/// <summary>
		/// Each callback lowers the counter, and the task is marked when it reaches zero or below.
		/// With two bundles queued, the first callback takes it to 1 and the second to 0.
		/// </summary>
		private void alaskaRegionBundleLoaded(AssetBundle bundle)
		{
			if(0 >= (--m_alaskaRegionBundlesToLoad))
			{
				Debug.Log("Downloaded bundle: " + bundle.name);
				taskDone(InitTask.PRELOAD_ALASKA_REGION_DONE);
			}
		}
	}
}
