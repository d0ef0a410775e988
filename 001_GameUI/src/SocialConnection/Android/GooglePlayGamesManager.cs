/*
 * Wraps Google Play Games sign-in and one cloud saved game that holds the player's credentials.
 * attemptSignIn configures and activates the platform, and onAuthenticate records the result and
 * hands it once to the caller's listener. Once signed in, loadCredentials opens the save from the
 * network, and onReceivePlayerCredentials then onCompleteCredentialsRead read its bytes and
 * deserialize them into PlayerCredentials; saveCredentials serializes and commits them. The flags
 * m_authenticating and m_readingSaveGameCredentials make a second concurrent sign-in or load
 * throw, and each stored listener is cleared before it is invoked. Installation and current
 * credentials are passed straight through to SocialApiMobile.
 */
using System;
using UnityEngine;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using GooglePlayGames;
using GooglePlayGames.BasicApi.SavedGame;
using ClientConnection;

namespace SocialConnection.Android
{
    public class GooglePlayGamesManager
    {
        public delegate void OnAuthentication(bool success);
        public delegate void OnLoadCredentials(PlayerCredentials credentials, SavedGameRequestStatus status);

        /// <summary>
        /// Save name shared by loadCredentials and saveCredentials; the two must use the same name
        /// for a load to find what was saved.
        /// </summary>
        private const string FILENAME_GPG_SAVED_PLAYER_CREDENTIALS = "wild_hunt_credentials";

        private bool m_authenticating = false;
        private bool m_isSignedIn = false;
        /// <summary>
        /// Cleared at each sign-in attempt and set from Social.localUser.id only when
        /// authentication succeeds; signOut leaves it as it was.
        /// </summary>
        private string m_gpgID = string.Empty; //rzadko wypelnione

        private OnAuthentication m_listenerForAuthentication = null;
        private OnLoadCredentials m_userOnCredentials = null;

        private bool m_readingSaveGameCredentials = false;

        /// <summary>
        /// Credentials last read from or written to the cloud save. It is reset to null at the
        /// start of each completed read and on sign-out.
        /// </summary>
        private PlayerCredentials m_credentialsLoadedFromGPG = null;

        public GooglePlayGamesManager()
        {
        }

        public bool isAuthenticating()
        {
            return m_authenticating;
        }

        public bool isSignedIn()
        {
            return m_isSignedIn;
        }

        public string getGPGId()
        {
            return m_gpgID;
        }

        /// <summary>
        /// Returns the label for the action a press would take: sign out while signed in, sign in
        /// otherwise.
        /// </summary>
        public string getLoginText()
        {
            if (isSignedIn())
                return Model.Common.GetText("google.play.games.sign.out.text");
            else
                return Model.Common.GetText("google.play.games.sign.in.text");
        }

        public PlayerCredentials getInstallationCredentials()
        {
            return SocialApiMobile.instance.getInstallationCredentials();
        }

        public PlayerCredentials getCurrentCredentials()
        {
            return SocialApiMobile.instance.getCurrentCredentials();
        }

        public void setCurrentCredentials(PlayerCredentials credentials)
        {
            SocialApiMobile.instance.setCurrentCredentials(credentials);
        }

        public void clearCurrentCredentials()
        {
            SocialApiMobile.instance.clearCurrentCredentials();
        }

        /// <summary>
        /// Null or incomplete credentials never count as equal, not even to each other; two
        /// credentials with empty passwords give false. So true means both have a login and a
        /// password and the two pairs match.
        /// </summary>
        public static bool areCredentialsEqual(PlayerCredentials a, PlayerCredentials b)
        {
            if (a == null || b == null)
                return false;

            if (string.IsNullOrEmpty(a.login) || string.IsNullOrEmpty(a.pass))
                return false;

            if (string.IsNullOrEmpty(b.login) || string.IsNullOrEmpty(b.pass))
                return false;  

            return a.login == b.login && a.pass == b.pass;
        }

        public void attemptSignIn(OnAuthentication userOnAuthentication)
        {
            // There is only one listener slot, so a second attempt while one is pending throws
            // instead of replacing the pending listener.
            if (m_authenticating)
            {
                Debug.Log("m_authenticating signin is pending");
                throw new Exception("SignIn is pending!");
            }

            if (isSignedIn())
            {
                Debug.Log("already signed in!");
                throw new Exception("Already signed in!");
            }

            m_authenticating = true;

            // Cleared so that a failed attempt leaves no id from an earlier session.
            m_gpgID = string.Empty;

            // enables saving game progress.
            GooglePlayGames.BasicApi.PlayGamesClientConfiguration gpgsConfig = new GooglePlayGames.BasicApi.PlayGamesClientConfiguration.Builder()
                .EnableSavedGames()
                .Build();

            // Initialization and activation run on every attempt before Authenticate. This makes
            // Social.localUser and Social.Active resolve to the Play Games platform that signOut
            // and the saved game calls cast to.
            GooglePlayGames.PlayGamesPlatform.InitializeInstance(gpgsConfig);
            GooglePlayGames.PlayGamesPlatform.DebugLogEnabled = true;
            // Activate the Google Play Games platform
            GooglePlayGames.PlayGamesPlatform.Activate();

            Debug.Log("Attempt to sign in...");
            // Stored before Authenticate because the callback can run during that call, including
            // from the catch below.
            m_listenerForAuthentication = userOnAuthentication;
            try
            {
                Social.localUser.Authenticate(onAuthenticate);
            }
            catch (Exception e)
            {
                global::Log.Error(e.Message);
                // A throwing Authenticate is reported as a failed sign-in, so the flag is reset
                // and the listener still gets an answer.
                onAuthenticate(false);
            }
        }

        private void onAuthenticate(bool success)
        {
            m_authenticating = false;

            if (success)
            {
                // Sign-in worked!
                m_isSignedIn = true;
                m_gpgID = Social.localUser.id;
                Debug.LogWarning("Login successful! : " + Social.localUser.id);
            }
            else
            {
                // Sign-in failed.
                Debug.LogWarning("Failed to sign in with Google Play Games.");
            }

            if (m_listenerForAuthentication != null)
            {
                // The listener is taken and cleared before the call, so it fires exactly once, and
                // a new sign-in started from inside it can store its own listener.
                OnAuthentication temp = m_listenerForAuthentication;
                m_listenerForAuthentication = null;
                temp(success);
            }
        }

        public void signOut()
        {
            // Signing out during authentication throws; when not signed in, the call does nothing.
            if (m_authenticating)
                throw new Exception("Still during signing in!");

            if (isSignedIn())
            {
                Debug.Log("------------------ signOut!");

                ((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut();
                m_isSignedIn = false;
                // Dropped so that getRecentlyLoadedCredentials no longer returns credentials from
                // the signed-out account.
                m_credentialsLoadedFromGPG = null;
            }
        }

        private string getSaveName()
        {
            return FILENAME_GPG_SAVED_PLAYER_CREDENTIALS;
        }

        public void loadCredentials(OnLoadCredentials userOnLoadCredentials)
        {
            if (isSignedIn() == false)
                throw new Exception("Can not read credentials when not signed int!");

            if (m_readingSaveGameCredentials)
                throw new Exception("Already reading credentials!");

            m_readingSaveGameCredentials = true;
            // The listener is kept for the asynchronous open. The save is opened network-only,
            // with conflicts resolved to the original version, and the result comes back in
            // onReceivePlayerCredentials.
            m_userOnCredentials = userOnLoadCredentials;

            ((GooglePlayGames.PlayGamesPlatform)Social.Active).SavedGame.
            OpenWithAutomaticConflictResolution
                (getSaveName(), 
                DataSource.ReadNetworkOnly, 
                ConflictResolutionStrategy.UseOriginal, 
                onReceivePlayerCredentials);

            return;
        }

        /// <summary>
        /// First stage of a load. A successful open goes on to read the save's bytes; any other
        /// outcome ends the load here with null credentials and the failing status.
        /// </summary>
        private void onReceivePlayerCredentials(SavedGameRequestStatus status, ISavedGameMetadata metadata)
        {
            // handle reading or writing of saved games.
            if (status == SavedGameRequestStatus.Success && metadata != null)
            {
                ((GooglePlayGames.PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(metadata, onCompleteCredentialsRead);
            }
            else
            {
                m_readingSaveGameCredentials = false;
                if (m_userOnCredentials != null)
                {
                    OnLoadCredentials temp = m_userOnCredentials;
                    m_userOnCredentials = null;
                    temp(null, status);
                }
            }
        }

        public PlayerCredentials getRecentlyLoadedCredentials()
        {
            return m_credentialsLoadedFromGPG;
        }

        /// <summary>
        /// Second stage. The cached credentials are reset first, so a failed read or null data
        /// leaves them null, and the flag is cleared before the listener runs so it can start
        /// another load.
        /// </summary>
        private void onCompleteCredentialsRead(SavedGameRequestStatus status, byte[] data)
        {
            m_credentialsLoadedFromGPG = null;

            if (status == SavedGameRequestStatus.Success && data != null)
            {
                m_credentialsLoadedFromGPG = ClientConnection.Serialization.Deserialize<PlayerCredentials>(data);
            }

            m_readingSaveGameCredentials = false;
            if (m_userOnCredentials != null)
            {
                OnLoadCredentials temp = m_userOnCredentials;
                m_userOnCredentials = null;
                temp(m_credentialsLoadedFromGPG, status);
            }
        }

        /// <summary>
        /// Opens the save from cache or network and keeps the version with the longest playtime on
        /// conflict. The commit result is only logged.
        /// </summary>
        public void saveCredentials(PlayerCredentials credentials)
        {
            ((GooglePlayGames.PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution
                (getSaveName(),
                DataSource.ReadCacheOrNetwork,
                ConflictResolutionStrategy.UseLongestPlaytime,
                (SavedGameRequestStatus openStatus, ISavedGameMetadata metadata) =>
                {
                    if (openStatus == SavedGameRequestStatus.Success)
                    {
                        // handle reading or writing of saved game.
                        SavedGameMetadataUpdate.Builder builder = new SavedGameMetadataUpdate.Builder();

                        // Built with no fields set, so only the serialized credentials passed
                        // below are committed.
                        SavedGameMetadataUpdate update = builder.Build();
                        // Commit the update to the cloud
                        ((GooglePlayGames.PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(metadata, update,
                            ClientConnection.Serialization.Serialize<PlayerCredentials>(credentials), 
                            (SavedGameRequestStatus commitStatus, ISavedGameMetadata savedMetadata) =>
                        {
                            // handle the result
                            global::Log.Info("saved game status: " + commitStatus.ToString());
                        });

                        // Set as soon as the open succeeds, without waiting for the commit
                        // callback, so getRecentlyLoadedCredentials returns these credentials even
                        // while the commit is still running.
                        m_credentialsLoadedFromGPG = credentials;
                    }
                    else
                    {
                        global::Log.Warning("failed to open save game: " + openStatus);
                    }
                    
                });
        }
    }
}
