/*
 * Android side of social sign-in: startup info built from a root URL, HTTP queries for login and
 * player registration, and the Google Play Games account flow. tryToSignInToPlayerService signs
 * in, loads the credentials kept in the Google Play Games save, and asks the game server how the
 * portal account and the Google Play Games id are bound. testGPGBind turns those answers into
 * continue, bind or restart. Each path ends with callListenerWithResult on the listener stored at
 * the start, so a later call replaces the listener of an earlier one.
 */
using System.Collections.Generic;
using ClientConnection;
using Locations;
using UnityEngine;

namespace SocialConnection.Android {
    /// <summary>
    /// Startup info with fixed report and ping intervals; each service URL is the root plus a fixed
    /// path, e.g. root "r" gives exception reports at "r/report/exception".
    /// </summary>
    public class AndroidStartupInfo: StartupInfo {
        public AndroidStartupInfo(string rootUrl, string aServerHost, int aServerPort) {
            reportInterval = 30;
            pingInterval = 20;
            gameTitle = "Let's Hunt";
            serverHost = aServerHost;
            serverPort = aServerPort;
            urls = new Dictionary<LHNetwork.UrlType, string>() {
                {LHNetwork.UrlType.EXCEPTION_REPORT, rootUrl + "/report/exception"},
                {LHNetwork.UrlType.GOLDPACKS, rootUrl + "/payments"},
                {LHNetwork.UrlType.INIT_TRANSACTION, rootUrl + "/payments/init"},
                {LHNetwork.UrlType.FINISH_TRANSACTION, rootUrl + "/payments/receipt"},
                {LHNetwork.UrlType.FINISH_TRANSACTION_IOS, rootUrl + "/payments/receiptApple"},
                {LHNetwork.UrlType.MODEL_RESPONSE, rootUrl + "/modelResponse/get"},
                {LHNetwork.UrlType.COMPRESSED_MODEL_RESPONSE, rootUrl + "/compressedModelResponse/get"},
                {LHNetwork.UrlType.MINIMAL_APK_VERSION, rootUrl + "/game/minimalApkVersion"},
            };
            staticRoot = rootUrl + "/sns/client/";
            imagesRoot = rootUrl + "/sns/img/";
        }
    }
    
    /// <summary>
    /// Login query: sends portalId and password as fields and, on success, hands the trimmed
    /// response body to the callback as the session id.
    /// </summary>
    internal class HttpQueryAndroidLogin : LHNetwork.HttpQuery {
        string m_inputUsername;
        string m_inputPassword;
        OnSessionId m_onSessionId;

        public HttpQueryAndroidLogin(string url, 
                                     string a_inputUsername, string a_inputPassword, 
                                     OnSessionId a_onSessionId) : base(url) {
            m_inputUsername = a_inputUsername;
            m_inputPassword = a_inputPassword;
            m_onSessionId = a_onSessionId;
        }
        
        public override Dictionary<string, string> getFields() {
            return new Dictionary<string, string> {
                {"portalId", m_inputUsername},
                {"password", m_inputPassword}
            };
        }
        
        public override void handleOK(WWW www) {
            string resultText = www.text.Trim();
            m_onSessionId(resultText);
        }
        
        /// <summary>
        /// An error text containing "400" is treated as rejected credentials and sets
        /// AUTHORIZATION_ERROR; any other error sets the general ERROR status.
        /// </summary>
        public override void handleError(WWW www) {
            if (www.error != null && www.error.Contains("400")) {
                LHNetwork.HttpMessenger.Get.setStatus(LHNetwork.HttpMessenger.EStatus.AUTHORIZATION_ERROR);
                Log.Error("WWW error, probably invalid username / password, try again");
            } else {
                LHNetwork.HttpMessenger.Get.setStatus(LHNetwork.HttpMessenger.EStatus.ERROR);
            }
        }
        
        public delegate void OnSessionId(string sessionId);
    }
    
    /// <summary>
    /// Player registration query: sends no fields and passes the trimmed response body to the
    /// callback as the new player name.
    /// </summary>
    internal class HttpQueryAndroidRegister : LHNetwork.HttpQuery {
        OnResponse m_onPlayerName;
        
        public HttpQueryAndroidRegister(string url, OnResponse a_onPlayerName) : base(url) {
            m_onPlayerName = a_onPlayerName;
        }
        
        public override Dictionary<string, string> getFields() { 
            return new Dictionary<string, string>();
        }

        public override void handleOK(WWW www) {
            string resultText = www.text.Trim();
            m_onPlayerName(resultText);
        }
        
        /// <summary>
        /// A "400" error sets REGISTER_ERROR; anything else sets ERROR.
        /// </summary>
        public override void handleError(WWW www) {
            if (www.error != null && www.error.Contains("400")) {
                Log.Error("Creating new player failed");
                LHNetwork.HttpMessenger.Get.setStatus(LHNetwork.HttpMessenger.EStatus.REGISTER_ERROR);
            }
            else {
                LHNetwork.HttpMessenger.Get.setStatus(LHNetwork.HttpMessenger.EStatus.ERROR);
            }
        }
        
        public delegate void OnResponse(string playerName);
    }

    public class SocialApiAndroid : SocialApiMobile {
        /// <summary>
        /// Outcomes of comparing the credentials stored in Google Play Games with the server's bind
        /// info; both RESET values lead to RESTART_REQUIRED.
        /// </summary>
        enum EGPGBindResult {
            SIMPLE_CONTINUE,
            BIND_THEN_CONTINUE,
            RESET_WITH_NEW_ACCOUNT,
            RESET_WITH_GPG_CREDENTIALS
        }
        
        GooglePlayGamesManager m_gpgManager = new GooglePlayGamesManager();

        public SocialApiAndroid() {
            // Registers this object as the shared SocialApiMobile instance on construction.
            SocialApiMobile.instance = this;
        }

        public override void tryToSignInToPlayerService(SocialApi.OnQueryToPlayerService listener) {
            m_playerServiceListener = listener;
            // When already signed in, it skips the sign-in call and goes straight to loading
            // credentials.
            if (m_gpgManager.isSignedIn()) {
                Debug.Log("++++++++Somehow player is signed...");
                onSignInToGooglePlayGames(true);
            } else {
                try {
                    m_gpgManager.attemptSignIn(onSignInToGooglePlayGames);
                } catch (System.Exception e) {
                    Log.Warning("----Something went terribly wrong when SignIn to GPG: " + e.Message);
                    callListenerWithResult(SocialApi.EPlayerServiceResult.FAILED);
                }
            }
        }

        void onSignInToGooglePlayGames(bool success) {
            if (success) {
                m_gpgManager.loadCredentials(onLoadGooglePlayGamesCredentials);
            } else {
                callListenerWithResult(SocialApi.EPlayerServiceResult.FAILED);
            }
        }
    
        /// <summary>
        /// A failed load signs out again before reporting FAILED. On success, it sends the current
        /// portal id and the Google Play Games id to the server, and the loaded credentials travel
        /// in the closure to the response handler.
        /// </summary>
        void onLoadGooglePlayGamesCredentials(PlayerCredentials credentials, GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus status) {
            if (status != GooglePlayGames.BasicApi.SavedGame.SavedGameRequestStatus.Success) {
                Log.Warning("---Failed attempt to load save game from GPG: " + status.ToString());
                m_gpgManager.signOut();
                callListenerWithResult(SocialApi.EPlayerServiceResult.FAILED);
            } else {
                Debug.Log("credentials loaded fine: login: " + (credentials != null ? credentials.login : "none"));
                Network.AskQuery(new MessageGetGooglePlayGamesBindInfo(Model.PlayerInfo.Get.profile.PortalId, m_gpgManager.getGPGId()
                    ,(response) => onGetGooglePlayGamesBindInfo(response, credentials)));
            }
        }

        /// <summary>
        /// With a stored login: a login equal to the current one continues; one equal to
        /// portalBindedToGPGId restarts with the stored credentials; no binding on either side
        /// binds; anything else restarts with a new account. Without a stored login: a
        /// gpgBindedToPortalId different from this Google Play Games id restarts with a new
        /// account, and otherwise it binds. Example: stored "a", current "b", portalBindedToGPGId
        /// "a" gives RESET_WITH_GPG_CREDENTIALS.
        /// </summary>
        EGPGBindResult testGPGBind(ResponseGooglePlayGamesBindInfo response, PlayerCredentials credentialsFromGPG) {
            if (credentialsFromGPG != null && !string.IsNullOrEmpty(credentialsFromGPG.login)) {
                if (credentialsFromGPG.login == getCurrentCredentials().login) {
                     Debug.Log("--- credentialsFromGPG.login == getCurrentCredentials().login = SIMPLE_CONTINUE");
                    return EGPGBindResult.SIMPLE_CONTINUE;
                }

                if (!string.IsNullOrEmpty(response.portalBindedToGPGId) 
                    && credentialsFromGPG.login == response.portalBindedToGPGId) {
                    Debug.Log("--- credentialsFromGPG.login == response.portalBindedToGPGId = RESET_WITH_GPG_CREDENTIALS");
                    return EGPGBindResult.RESET_WITH_GPG_CREDENTIALS;
                }

                if (string.IsNullOrEmpty(response.portalBindedToGPGId)
                    && string.IsNullOrEmpty(response.gpgBindedToPortalId)) {
                    Debug.Log("--- probably invalid pgp credentials = BIND_THEN_CONTINUE");
                    return EGPGBindResult.BIND_THEN_CONTINUE;
                }
                Debug.Log("--- probably invalid pgp credentials = RESET_WITH_NEW_ACCOUNT");
                return EGPGBindResult.RESET_WITH_NEW_ACCOUNT;
            }
            if (!string.IsNullOrEmpty(response.gpgBindedToPortalId)
                && response.gpgBindedToPortalId != m_gpgManager.getGPGId()) {
                Debug.Log("--- portal bound to other pgp = RESET_WITH_NEW_ACCOUNT");
                return EGPGBindResult.RESET_WITH_NEW_ACCOUNT;
            }

            Debug.Log("--- portal and pgp in virgin state = BIND_THEN_CONTINUE");
            return EGPGBindResult.BIND_THEN_CONTINUE;
        }

        /// <summary>
        /// Both restart cases set m_userInteraction and m_credentialsForRestart before calling the
        /// listener, so both are in place when it runs. RESET_WITH_NEW_ACCOUNT stores null
        /// credentials.
        /// </summary>
        void onGetGooglePlayGamesBindInfo(ResponseGooglePlayGamesBindInfo response, PlayerCredentials credentialsFromGPG) {
            switch (testGPGBind(response, credentialsFromGPG)) {
                case EGPGBindResult.SIMPLE_CONTINUE:
                    callListenerWithResult(SocialApi.EPlayerServiceResult.SUCCEED);
                    break;
                case EGPGBindResult.BIND_THEN_CONTINUE:
                    // Stores the current credentials in the save and asks the server to bind.
                    // SUCCEED is reported without waiting for a reply to the bind message.
                    m_gpgManager.saveCredentials(m_gpgManager.getCurrentCredentials());
                    Network.AskQuery(new MessageBindPlayerToGooglePlayGames(m_gpgManager.getGPGId()));
                    callListenerWithResult(SocialApi.EPlayerServiceResult.SUCCEED);
                    break;
                case EGPGBindResult.RESET_WITH_GPG_CREDENTIALS:
                    m_userInteraction = EUserInteraction.RESTART_AND_LOG_WITH_ACCOUNT_FROM_SOCIAL_CENTER;
                    m_credentialsForRestart = credentialsFromGPG;
                    callListenerWithResult(SocialApi.EPlayerServiceResult.RESTART_REQUIRED);
                    break;
                case EGPGBindResult.RESET_WITH_NEW_ACCOUNT:
                    m_credentialsForRestart = null;
                    m_userInteraction = EUserInteraction.RESTART_AND_LOG_WITH_ACCOUNT_FROM_SOCIAL_CENTER;
                    callListenerWithResult(SocialApi.EPlayerServiceResult.RESTART_REQUIRED);
                    break;
            }
        }

        /// <summary>
        /// If the current credentials differ from the installation credentials after signing out, a
        /// restart into the installation account is required; if they are equal, it succeeds at
        /// once. When not signed in, it reports FAILED.
        /// </summary>
        public override void signOutFromPlayerService(SocialApi.OnQueryToPlayerService listener) {
            m_playerServiceListener = listener;
            if (m_gpgManager.isSignedIn()) {
                m_gpgManager.signOut();
                var curCred = m_gpgManager.getCurrentCredentials();
                var defCred = m_gpgManager.getInstallationCredentials();
                if (!GooglePlayGamesManager.areCredentialsEqual(curCred, defCred)) {
                    m_userInteraction = EUserInteraction.RESTART_AND_LOG_WITH_INSTALL_ACCOUNT;
                    m_credentialsForRestart = defCred;
                    callListenerWithResult(SocialApi.EPlayerServiceResult.RESTART_REQUIRED);
                } else {
                    callListenerWithResult(SocialApi.EPlayerServiceResult.SUCCEED);
                }
            } else {
                Debug.Log("-----attempt to sign out when not signed in!");
                callListenerWithResult(SocialApi.EPlayerServiceResult.FAILED);
            }
        }

        public override string getPlayerServiceLoginText() {
            return m_gpgManager.getLoginText();
        }

        public override bool isSupportingSignInToPlayerService() {
            return true;
        }

        public override bool isSignedInToPlayerService() {
            return m_gpgManager.isSignedIn();
        }
    }
}
