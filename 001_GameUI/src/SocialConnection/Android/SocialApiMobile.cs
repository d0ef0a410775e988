/*
 * Signs the mobile client in to the game's own account service and builds the startup info used to
 * connect. initializeStartupInfo starts a chain of HTTP requests: the APK version check may switch
 * the instance to staging, then stored credentials are used to log in, or a new account is
 * registered first. A successful login stores the credentials under keys chosen by the dev name
 * and the staging flag, and passes the startup info on through startupInfoChanged. Development
 * builds can instead pick a dev server and account in a login form. Pending account switches are
 * kept in m_userInteraction and m_credentialsForRestart and are carried out behind confirmation
 * popups.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ClientConnection;
using SocialConnection;
using LHNetwork;
using Gui;

namespace SocialConnection.Android
{
	public abstract class SocialApiMobile : SocialConnection.SocialApi
	{
		/// <summary>
		/// Kind of pending account switch. NOPE means nothing is pending, and each pending value is
		/// consumed once.
		/// </summary>
		public enum EUserInteraction
		{
			NOPE,
			RESTART_AND_LOG_WITH_ACCOUNT_FROM_SOCIAL_CENTER,
			RESTART_AND_LOG_WITH_INSTALL_ACCOUNT,
		}

		public const string PACKAGE_NAME = "com.dorvoro.huntmobile";

		/// <summary>
		/// Where the game server runs, as host:port (the start's --server): its web root is
		/// http://host:port and its game connection the next port. Null keeps the addresses below.
		/// </summary>
		public static string serverAddress = null;

		/// <summary>
		/// These initializers read serverAddress when the instance is constructed, so it must be
		/// set before then. With "host:8000" the game host is "host" and the port is 8001. A value
		/// without a colon makes the port parse throw.
		/// </summary>
		private string m_www = serverAddress != null ? "http://" + serverAddress : "https://android-www.example";
		private string m_serverAddr = serverAddress != null ? serverAddress.Split(':')[0] : "android-servers.example";
		private int m_serverPort = serverAddress != null ? int.Parse(serverAddress.Split(':')[1]) + 1 : 443;
		/// <summary>
		/// Staging replaces only the web root and the game host. m_serverPort keeps whatever value
		/// it had.
		/// </summary>
		private string m_stagingWww = "https://staging-www.example";
		private string m_stagingServerAddr = "staging-servers.example";

		private const string USER_NAME_TO_SESSION_ID_URL = "/game/login";
		private const string CREATE_NEW_USER_URL = "/game/register";
		private const string APK_VERSIONS = "/game/apkVersions";

		public static SocialApiMobile instance = null;
		public const string KEY_DEV_BUILD_INSTALL_ANDROID_LOGIN = "devBuild.install.androidPortalId";
		public const string KEY_DEV_BUILD_INSTALL_ANDROID_PASSWORD = "devBuild.install.androidPassword";
		public const string KEY_DEV_BUILD_ANDROID_LOGIN = "devBuild.androidPortalId";
		public const string KEY_DEV_BUILD_ANDROID_PASSWORD = "devBuild.androidPassword";
		public const string KEY_CUSTOM_UI_DEV_NAME  = "customUiDevName";
		
		public const string KEY_NORMAL_INSTALL_ANDROID_LOGIN = "install.androidPortalId";
		public const string KEY_NORMAL_INSTALL_ANDROID_PASSWORD = "install.androidPassword";
		public const string KEY_NORMAL_ANDROID_LOGIN = "androidPortalId";
		public const string KEY_NORMAL_ANDROID_PASSWORD = "androidPassword";
		
		public const string KEY_STAGING_INSTALL_ANDROID_LOGIN = "staging.install.androidPortalId";
		public const string KEY_STAGING_INSTALL_ANDROID_PASSWORD = "staging.install.androidPassword";
		public const string KEY_STAGING_ANDROID_LOGIN = "staging.androidPortalId";
		public const string KEY_STAGING_ANDROID_PASSWORD = "staging.androidPassword";

		public const string TEST_AVATAR = "http://localhost/letshunt/avatar.jpg";
		private bool m_askAndSendCustomUiStartupInfo = false;
		/// <summary>
		/// While non-null, showInputUsername returns without opening a second form.
		/// </summary>
		private ViewCustomUiLogin m_loginGui;

		/// <summary>
		/// Set by the APK version check. The four key getters read it, so it has to be set before
		/// any stored credentials are read.
		/// </summary>
		private bool switchToStaging = false;
		
		/// <summary>
		/// Invoked at most once through callListenerWithResult, which clears it before the call.
		/// </summary>
		protected SocialConnection.SocialApi.OnQueryToPlayerService m_playerServiceListener;
		protected EUserInteraction m_userInteraction = EUserInteraction.NOPE;
		/// <summary>
		/// Account to switch to. For the social-center case null is allowed and leads to the
		/// new-account popup.
		/// </summary>
		protected PlayerCredentials m_credentialsForRestart = null;
		
		/// <summary>
		/// Any non-empty value selects the dev-build key set, which takes precedence over staging.
		/// </summary>
		private string m_devName = string.Empty;
		public string getRecentDevName()
		{
			return m_devName;
		}
		public string getLogin()
		{
			// Reads from the key set currently selected by the dev name and the staging flag.
			PlayerCredentials currentCredentials = getCurrentCredentials();
			return currentCredentials.login;
		}

		public string getKeyInstallAndroidLogin()
		{
			return getKeyInstallAndroidLoginForDev(m_devName);	
		}
		public string getKeyInstallAndroidPassword()
		{
			return getKeyInstallAndroidPasswordForDev(m_devName);
		}
		public string getKeyAndroidLogin()
		{
			return getKeyAndroidLoginForDev(m_devName);
		}
		public string getKeyAndroidPassword()
		{
			return getKeyAndroidPasswordForDev(m_devName);
		}
		public string getKeyInstallAndroidLoginForDev(string devName)
		{
			// The key set depends on the dev name and the staging flag. Dev, staging and production
			// credentials are stored apart, so an account from one server is never sent to another.
			if (!string.IsNullOrEmpty(devName))
			{
				return KEY_DEV_BUILD_INSTALL_ANDROID_LOGIN;
			}
			// For example, an empty dev name with staging on gives
			// "staging.install.androidPortalId", while dev name "user1" gives the dev-build key
			// even on staging.
			if (switchToStaging)
			{
				return KEY_STAGING_INSTALL_ANDROID_LOGIN;
			}
			else
			{
				return KEY_NORMAL_INSTALL_ANDROID_LOGIN;
			}
		}
		public string getKeyInstallAndroidPasswordForDev(string devName)
		{
			if (!string.IsNullOrEmpty(devName))
			{
				return KEY_DEV_BUILD_INSTALL_ANDROID_PASSWORD;
			}
			if (switchToStaging)
			{
				return KEY_STAGING_INSTALL_ANDROID_PASSWORD;
			}
			else
			{
				return KEY_NORMAL_INSTALL_ANDROID_PASSWORD;
			}
		}
		public string getKeyAndroidLoginForDev(string devName)
		{
			if (!string.IsNullOrEmpty(devName))
			{
				return KEY_DEV_BUILD_ANDROID_LOGIN;
			}
			if (switchToStaging)
			{
				return KEY_STAGING_ANDROID_LOGIN;
			}
			else
			{
				return KEY_NORMAL_ANDROID_LOGIN;
			}
		}
		public string getKeyAndroidPasswordForDev(string devName)
		{
			if (!string.IsNullOrEmpty(devName))
			{
				return KEY_DEV_BUILD_ANDROID_PASSWORD;
			}
			if (switchToStaging)
			{
				return KEY_STAGING_ANDROID_PASSWORD;
			}
			else
			{
				return KEY_NORMAL_ANDROID_PASSWORD;
			}
		}

		public override void initializeStartupInfo()
		{
			// The whole startup chain continues from the version check's callback, not from this
			// method.
			checkAPKVersion();
		}
		private bool hasPlayerCredentials()
		{
			// Both the login and the password key must exist; a single stored value counts as no
			// credentials and leads to registration.
			return LocalConfiguration.HasKey(getKeyAndroidLogin()) && LocalConfiguration.HasKey(getKeyAndroidPassword());
		}
		/// <summary>
		/// Install credentials are written only after a freshly registered account logs in, so they
		/// hold the device's first registered account.
		/// </summary>
		public PlayerCredentials getInstallationCredentials()
		{
			return new PlayerCredentials
			{
				login = LocalConfiguration.GetString(getKeyInstallAndroidLogin()),
				pass = LocalConfiguration.GetString(getKeyInstallAndroidPassword())
			};
		}
		
		protected void setInstallCredentials(PlayerCredentials credentials)
		{
			LocalConfiguration.SetString(getKeyInstallAndroidLogin(), credentials.login);
			LocalConfiguration.SetString(getKeyInstallAndroidPassword(), credentials.pass);
		}
		
		public PlayerCredentials getCurrentCredentials()
		{
			return new PlayerCredentials
			{
				login = LocalConfiguration.GetString(getKeyAndroidLogin()),
				pass = LocalConfiguration.GetString(getKeyAndroidPassword())
			};
		}
		
		public void setCurrentCredentials(PlayerCredentials credentials)
		{
			LocalConfiguration.SetString(getKeyAndroidLogin(), credentials.login);
			LocalConfiguration.SetString(getKeyAndroidPassword(), credentials.pass);
		}
		public void clearCurrentCredentials()
		{
			LocalConfiguration.DeleteKey(getKeyAndroidLogin());
			LocalConfiguration.DeleteKey(getKeyAndroidPassword());
		}
		private void checkAPKVersion()
		{
			// The request's callback receives the staging flag and carries the chain on.
			HttpMessenger.Get.askQuery(new MinimalApkVersionRequest(m_www + APK_VERSIONS, onCheckAPKVersion));
		}
		private void onCheckAPKVersion(bool switchToStaging)
		{
			// The flag is stored before registerOrLogin because the credential lookup picks its
			// keys from it.
			this.switchToStaging = switchToStaging;
			if(switchToStaging)
			{
				m_www = m_stagingWww;
				m_serverAddr = m_stagingServerAddr;
			}
			registerOrLogin();
		}
		private void registerOrLogin()
		{
			if (hasPlayerCredentials())
			{
				PlayerCredentials credentials = getCurrentCredentials();
				login(credentials.login, credentials.pass, false);
			}
			else
			{
				register();
			}
		}
		
		private void register()
		{
			HttpMessenger.Get.askQuery(new HttpQueryAndroidRegister(m_www + CREATE_NEW_USER_URL,
				(string newPlayerCreds) =>
			{
				// The reply is expected as a login and a password separated by one space, so "abc
				// xyz" logs in as abc. Any other number of parts means no login is attempted.
				string[] splitNewPlayerCreds = newPlayerCreds.Split(' ');
				if (splitNewPlayerCreds.Length == 2)
				{
					login(splitNewPlayerCreds[0], splitNewPlayerCreds[1], true);
				}
			} ));
		}
		
		private void login(string username, string password, bool newPlayer)
		{
			Log.Info("-------- Logging as " + username + ", newPlayer = " + newPlayer.ToString() + "\nuser key: " + getKeyInstallAndroidLogin(), Log.ECategory.DEFAULT);
			// The startup info captures the web root, host and port at this moment, so later
			// changes to those fields do not affect this login.
			StartupInfo tempStartupInfo = new AndroidStartupInfo(m_www, m_serverAddr, m_serverPort){lang = getLanguage()};
			tempStartupInfo.playerSocialProfile = new SocialProfile
			{
				id = username,
				password = password,
				typeOfId = SocialProfile.EIDType.PORTAL,
				Name = username
			};

			HttpMessenger.Get.askQuery(new HttpQueryAndroidLogin(m_www + USER_NAME_TO_SESSION_ID_URL, username, password,(string sessionId) =>
			{
				PlayerCredentials credentials = new PlayerCredentials { login = username, pass = password };
				// Only a newly registered account is kept as the install account. The current
				// credentials are overwritten on every successful login.
				if(newPlayer)
				{
					setInstallCredentials(credentials);
				}
				setCurrentCredentials(credentials);
				// Writes PlayerPrefs to disk before startup continues.
				PlayerPrefs.Save();
				tempStartupInfo.sessionId = sessionId;
				// The session id is set on the startup info before it is handed on with
				// startupInfoChanged.
				startupInfoChanged(tempStartupInfo);

				global::MAT.Instance.InitializeMAT(false, tempStartupInfo.playerSocialProfile);
			} ));
		}

		public override void getPeopleInfoList(List<string> ids, OnPeopleResponse callback)
		{
			Network.AskQuery(new MessageSocialProfileRequest(ids.ToArray(), (SocialProfileResponse resp) =>
			{
				List<SocialProfile> result = new List<SocialProfile>();
				foreach (SocialProfileResponse.SocialProfile currentRetProfile in resp.socialProfiles)
				{
					// A null level becomes 1, and every profile gets TEST_AVATAR as its picture
					// path.
					result.Add(new SocialProfile {
						id = currentRetProfile.portalId,
						typeOfId = SocialProfile.EIDType.PORTAL,
						Name = currentRetProfile.name,
						PicturePath = TEST_AVATAR,
						level = (currentRetProfile.level != null ? (int)currentRetProfile.level : 1)
					});
				}
				callback(result);
			}));
		}

		public override void initPayment(string paymentStructure)
		{
			// Only logs the structure; no payment is started here.
			Log.Info("InitPayment paymentStructure: " + paymentStructure, Log.ECategory.DEFAULT);
		}

		public override void refreshPage()
		{
			Debug.Log("Trying to refresh page...");
			// android not supported
		}
		public void showInputUsername()
		{
			if(m_loginGui != null)
			{
				return;
			}
			List<string> allDevs = getAllDevs();
			m_devName = allDevs[0];
			// Uses the last dev name saved in PlayerPrefs, or "android" if none has been saved.
			m_devName = PlayerPrefs.GetString(KEY_CUSTOM_UI_DEV_NAME, "android");
			PlayerCredentials currentCredentials = getCurrentCredentials();
			m_loginGui = new ViewCustomUiLogin(allDevs, m_devName, currentCredentials.login, currentCredentials.pass, onUIDevChange, onInputUsernameAnswer);
			// The game stays paused while the form is open.
			LetsHuntGUI.Get.Paused = true;
		}

		/// <summary>
		/// Each name here has a case in overrideDefaultServerFields, which throws for any other
		/// name.
		/// </summary>
		private List<string> getAllDevs()
		{
			return new List<string>
			{
				"android",
				"designer2",
				"user1",
				"user2",
				"user2-dev",
				"user3",
				"user4",
				"user5",
				"brarimex",
				"fb",
				"game",
				"webplayer",
				"nk"
			};
		}
		private void onUIDevChange(string devName, ViewCustomUiLogin ui)
		{
			// Every non-empty dev name maps to the same dev-build keys, so the form is refilled
			// with the same stored account whichever dev is chosen.
			m_devName = devName;
			// Refills the form from the credentials stored under the key set chosen by the dev name
			// and the staging flag.
			PlayerCredentials cachedCredentials = getCurrentCredentials();
			ui.setPassword(cachedCredentials.pass);
			ui.setUserName(cachedCredentials.login);
		}

		private void onInputUsernameAnswer(ViewCustomUiLogin.AnswerParameters parameters)
		{
			if(m_loginGui != null)
			{
				m_loginGui.dispose();
			}
			// The cache choice is stored as 1 or 0 and also applied to BundleDownloader right
			// away.
			PlayerPrefs.SetInt("useCache", parameters.useCache ? 1 : 0);
			PlayerPrefs.SetString(KEY_CUSTOM_UI_DEV_NAME, parameters.devName);
			m_devName = parameters.devName;
			// Runs before login or register so both use the chosen dev server. An unknown name
			// throws here, after the preferences have been saved.
			overrideDefaultServerFields(parameters.devName);
			BundleDownloader.useCache = parameters.useCache;
			
			// An empty username registers a new account; otherwise the typed login and password
			// are used, and they are saved only if that login succeeds.
			if (string.IsNullOrEmpty(parameters.username))
			{
				register();
			}
			else
			{
				login(parameters.username, parameters.password, false);
			}
			Model.GameContext.Get.resetTutorials = parameters.resetTutorials;
			Model.GameContext.Get.tutorialsOff = parameters.turnOffTutorials;
		}
		private void overrideDefaultServerFields(string devName)
		{
			// "user2-dev" is built on the same host name as "user2"; both get port 8765, and
			// "user2" also replaces the host with a fixed address.
			string serverNumberString = devName.Replace("user2-dev", "user2");
			
			// IP
			m_www = "http://huntdev-" + serverNumberString + ".devs.example/";
			m_serverAddr  = "huntdev-" + serverNumberString + ".devs.example";
			
			// PORT
			switch (devName)
			{
			case "android":
				m_serverPort = 8091;
				break;
			case "designer2":
				m_serverPort = 8999;
				break;
			case "fb":
				m_serverPort = 8082;
				break;
			case "game":
				m_serverPort = 9002;
				break;
			case "webplayer":
				m_serverPort = 8084;
				break;
			case "user1":
				m_serverPort = 8089;
				break;
			case "nk":
				m_serverPort = 8090;
				break;
			case "user2-dev":
				m_serverPort = 8765;
				break;
			case "user2":
				m_serverPort = 8765;
				m_serverAddr = "10.6.2.124";
				break;
			case "user3":
				m_serverPort = 8099;
				break;
			case "user4":
				m_serverPort = 8085;
				break;
			case "brarimex":
				m_serverPort = 8095;
				break;
			case "user5":
				m_serverPort = 8101;
				break;
			// By this point m_www and m_serverAddr have already been rewritten for the unknown
			// name.
			default:
				throw new Exception("Undefined huntdev name " + devName);
			}
			
		}
		
		/// <summary>
		/// Filled lazily by getLanguage on first use.
		/// </summary>
		private Dictionary<SystemLanguage, string> m_remapLanguageFromUnity = new Dictionary<SystemLanguage, string>();
		
		private void rebuildRemapLanguage()
		{
			m_remapLanguageFromUnity.Clear();
			m_remapLanguageFromUnity.Add(SystemLanguage.Polish, "pl");
			m_remapLanguageFromUnity.Add(SystemLanguage.German, "de");
			m_remapLanguageFromUnity.Add(SystemLanguage.French, "fr");
			m_remapLanguageFromUnity.Add(SystemLanguage.Italian, "it");
			m_remapLanguageFromUnity.Add(SystemLanguage.Portuguese, "pt");
			m_remapLanguageFromUnity.Add(SystemLanguage.Spanish, "es");
			m_remapLanguageFromUnity.Add(SystemLanguage.Russian, "ru");
		}
		
		private string getLanguage()
		{
			// An empty map means it has not been built yet.
			if (m_remapLanguageFromUnity.Count == 0)
			{
				rebuildRemapLanguage();
			}
			var appLanguage = Application.systemLanguage;
			string lang;
			// Languages not in the map fall back to "en": German gives "de", Japanese gives "en".
			if (!m_remapLanguageFromUnity.TryGetValue(appLanguage, out lang))
			{
				lang = "en";
			}
			return lang;
		}
		
		protected override void dispose()
		{
		}

		protected void callListenerWithResult(SocialApi.EPlayerServiceResult result)
		{
			// The field is cleared before the call, so a listener that registers a new one is not
			// wiped, and a callback runs only once.
			if (m_playerServiceListener != null) {
				SocialApi.OnQueryToPlayerService temp = m_playerServiceListener;
				m_playerServiceListener = null;
				temp(result);
			}
		}
		
		public override bool requiresInteractionWithUser()
		{
			// True while a switch set by m_userInteraction waits to be performed.
			return m_userInteraction != EUserInteraction.NOPE;
		}
		
		public override void performInteractionWithUser()
		{
			if (m_userInteraction == EUserInteraction.NOPE)
				return;
			
			// The state is reset before acting, so the same request is never handled twice.
			EUserInteraction copy = m_userInteraction;
			m_userInteraction = EUserInteraction.NOPE;
			
			if (copy == EUserInteraction.RESTART_AND_LOG_WITH_ACCOUNT_FROM_SOCIAL_CENTER)
			{
				// Null credentials are passed on here and lead to the forced new-account popup.
				restartAndLogWithCredentials(m_credentialsForRestart);
			}
			else if (copy == EUserInteraction.RESTART_AND_LOG_WITH_INSTALL_ACCOUNT && m_credentialsForRestart != null)
			{
				restartAndLogWithCredentials(m_credentialsForRestart);
			}
		}
		
		public override void restartAndLogWithCredentialsQuietly()
		{
			// force login to saved account
			if (m_userInteraction != EUserInteraction.RESTART_AND_LOG_WITH_ACCOUNT_FROM_SOCIAL_CENTER || m_credentialsForRestart == null)
				return;
			
			// Runs only for a social-center switch with credentials present. It writes them and
			// restarts without asking the player.
			m_userInteraction = EUserInteraction.NOPE;
			
			setCurrentCredentials(m_credentialsForRestart);
			StartGame.Get.reset();
		}
		
		private void restartAndLogWithCredentials(PlayerCredentials credentials)
		{
			// Tutorials are blocked and popup auto-display is locked while the choice is shown.
			// Each button handler decrements the lock and restores the saved flag.
			var previousStateOfDoNotStartTutorialFlag = Model.GameContext.Get.doNotStartTutorial;
			Model.GameContext.Get.doNotStartTutorial = true;
			Model.GameContext.Get.lockPopupsAutoDisplay++;
			
			// Without credentials the only button clears the stored account, so the next start
			// finds no credentials.
			if (credentials == null)
			{
				Model.GameContext.Get.gameStates.dispatchTransition(typeof(GameStates.StateDisplayPopup), SimpleStateMachine.StateMachine.ECommandMode.PUSH, new GameStates.StartParameterDisplayPopup{
					header = Model.Common.GetText("header.force.login.to.new.account"),
					label = Model.Common.GetText("description.force.login.to.new.account"),
					labelButtonGreen = Model.Common.GetText("offer.login.button.yes"),
					iconType = ViewConnectorPopup.EIconType.AVATAR,
					showButtonGreen = true,
					showButtonGold = false,
					showButtonRed = false,
					onPressGreen = delegate
					{
						Model.GameContext.Get.lockPopupsAutoDisplay--;
						clearCurrentCredentials();
						StartGame.Get.reset();

						Model.GameContext.Get.doNotStartTutorial = previousStateOfDoNotStartTutorialFlag;
					}
				}, false);
			}
			else
			{
				// A wait state is shown while the profile is fetched, then popped before the offer
				// popup is pushed.
				Model.GameContext.Get.gameStates.dispatchTransition(typeof(GameStates.StateWait), SimpleStateMachine.StateMachine.ECommandMode.PUSH);

				// resolve profile
				ProfileManager.Instance.requestSocialProfileForce(credentials.login, (SocialProfile receivedProfile) =>
				{
					Model.GameContext.Get.gameStates.dispatchTransition(null, SimpleStateMachine.StateMachine.ECommandMode.POP);

					Model.GameContext.Get.gameStates.dispatchTransition(typeof(GameStates.StateDisplayPopup), SimpleStateMachine.StateMachine.ECommandMode.PUSH, new GameStates.StartParameterDisplayPopup{
						header = Model.Common.GetText("header.offer.login.to.other.account"),
						label = Model.Common.GetText("description.offer.login.to.other.account")
							.Replace("{login}", receivedProfile.Name)
							.Replace("{level}", receivedProfile.level.ToString()),
						labelButtonGreen = Model.Common.GetText("offer.login.button.yes"),
						labelButtonRed = Model.Common.GetText("offer.login.button.no"),
						iconType = ViewConnectorPopup.EIconType.AVATAR,
						showButtonGreen = true,
						showButtonGold = false,
						showButtonRed = true,
						onPressGreen = delegate {
							Model.GameContext.Get.lockPopupsAutoDisplay--;
							// Accepting stores the offered account as current and restarts the
							// game with it.
							setCurrentCredentials(credentials);
							StartGame.Get.reset();
							
							Model.GameContext.Get.doNotStartTutorial = previousStateOfDoNotStartTutorialFlag;
						},
						onPressRed = delegate {
							// Declining leaves the stored credentials unchanged and only signs out
							// of the player service if signed in.
							Model.GameContext.Get.lockPopupsAutoDisplay--;
							
							if (isSignedInToPlayerService())
							{
								signOutFromPlayerService(null);
							}
							
							Model.GameContext.Get.doNotStartTutorial = previousStateOfDoNotStartTutorialFlag;
						}
					}, false);
				}); // ProfileManager.Instance.requestSocialProfileForce
			} // end of  if (credentials == null) else
		}
	}
}
