/*
 * Provides the mobile player-service operations on top of AppleGameCenterManager. Sign-in
 * authenticates at most once per process, then asks the server which account and platform id are
 * bound to each other. From the answer it either binds the current player or reports that a
 * restart under another account is needed. Every result goes to the listener saved in
 * m_playerServiceListener through callListenerWithResult, with m_userInteraction and
 * m_credentialsForRestart describing any restart. Sign-out asks for a restart with the
 * installation credentials when they differ from the current ones.
 */
using System;
using UnityEngine;
using Model;
using ClientConnection;
using SocialConnection;

namespace SocialConnection.Android
{
	public class SocialApiIos : SocialApiMobile
	{
        private AppleGameCenterManager m_agcManager = new AppleGameCenterManager();

        /// <summary>
        /// Registers the new object as the shared instance that the manager's credential methods
        /// read through.
        /// </summary>
        public SocialApiIos() : base() { SocialApiMobile.instance = this; }

        /// <summary>
        /// Static, so the flag outlives any single instance. Once it is set, any later request made
        /// while not signed in fails at once without prompting again.
        /// </summary>
        private static bool m_authenticateCalled = false;
        public override void tryToSignInToPlayerService(OnQueryToPlayerService listener)
        {
            m_playerServiceListener = listener;
            // If already signed in, the attempt is skipped and the flow goes straight to the
            // server binding check.
            if (m_agcManager.isSignedIn() == true)
            {
                Debug.Log("++++++++Somehow player is signed...");
                //Query server that player is signed to Game Center. Bind or warn player that he is bind to another account.
                onSignInToAppleGameCenter(true);
                return;
            }

            //Authentication is attempted only once per session.
            if (m_authenticateCalled == true)
            {
                Debug.Log("++++++++Authenticate was already called...");
                onSignInToAppleGameCenter(false);
                return;
            }

            try
            {
                // Set before the call, so an attempt that throws still counts as the one allowed
                // attempt.
                m_authenticateCalled = true;
                //attempt to sign in to Game Center via framework.
                m_agcManager.attemptSignIn(this.onSignInToAppleGameCenter);
            }
            catch (Exception e)
            {
                Log.Warning("----Something went terribly wrong when SignIn to GPG: " + e.Message);
                this.callListenerWithResult(EPlayerServiceResult.FAILED);
            }
        }

        private void onSignInToAppleGameCenter(bool success)
        {
            if (success == false)
            {
                callListenerWithResult(EPlayerServiceResult.FAILED);
                return;
            }
            //success. Query to server, bind or warn user.
            Network.AskQuery(new MessageGetAppleGameCenterBindInfo(Model.PlayerInfo.Get.profile.PortalId, m_agcManager.getGCId(), onGetAppleGameCenterBindInfo));
        }

        /// <summary>
        /// For example, if portalBindedToAgcId is A and the current PortalId is B, restart as A
        /// with the returned password. If agcBindedToPortalId is set and differs from the current
        /// id, restart with no credentials. The mismatch check wins when both hold.
        /// </summary>
        private void onGetAppleGameCenterBindInfo(ResponseAppleGameCenterBindInfo response)
        {
            //portalBindedToAgcId - account bound to the Game Center id; if not empty AND not equal to current player - restart with that account.
            //agcBindedToPortalId - Game Center id bound to the account; if not empty AND not equal to current Game Center id - restart.

            bool shouldRestartAsBinded = (string.IsNullOrEmpty(response.portalBindedToAgcId) == false && response.portalBindedToAgcId != PlayerInfo.Get.profile.PortalId);
            bool shouldRestartAsIdMismatched = (string.IsNullOrEmpty(response.agcBindedToPortalId) == false && response.agcBindedToPortalId != m_agcManager.getGCId());

            if (shouldRestartAsIdMismatched)
            {
                m_credentialsForRestart = null;
                m_userInteraction = EUserInteraction.RESTART_AND_LOG_WITH_ACCOUNT_FROM_SOCIAL_CENTER;
                callListenerWithResult(EPlayerServiceResult.RESTART_REQUIRED);
            }
            else if (shouldRestartAsBinded)
            {
                PlayerCredentials credentials = new PlayerCredentials();
                credentials.login = response.portalBindedToAgcId;
                credentials.pass = response.password;
                m_credentialsForRestart = credentials;
                m_userInteraction = EUserInteraction.RESTART_AND_LOG_WITH_ACCOUNT_FROM_SOCIAL_CENTER;
                callListenerWithResult(EPlayerServiceResult.RESTART_REQUIRED);
            }
            else
            {
                Debug.Log("Binding player to agc, response pId: " + response.agcBindedToPortalId + " current gcId: " + m_agcManager.getGCId());
                // The bind query is sent with no callback, and success is reported straight away
                // without waiting for the server's reply.
                Network.AskQuery(new MessageBindPlayerToAppleGameCenter(m_agcManager.getGCId()));
                callListenerWithResult(EPlayerServiceResult.SUCCEED);
            }
        }
		
		public override void signOutFromPlayerService(OnQueryToPlayerService listener)
		{
            m_playerServiceListener = listener;
            // Nothing here signs out of the platform itself; the branch only decides whether the
            // game must restart under the installation account.
            if (m_agcManager.isSignedIn() == true)
            {
                PlayerCredentials currentCredentials = getCurrentCredentials();
                PlayerCredentials installedCredentials = getInstallationCredentials();
                // Unequal also covers a missing record or one with an empty login or pass, so
                // those cases lead to a restart too, possibly with null installedCredentials.
                if (AppleGameCenterManager.areCredentialsEqual(currentCredentials, installedCredentials) == false)
                {
                    m_userInteraction = EUserInteraction.RESTART_AND_LOG_WITH_INSTALL_ACCOUNT;
                    m_credentialsForRestart = installedCredentials;
                    callListenerWithResult(EPlayerServiceResult.RESTART_REQUIRED);
                }
                else
                {
                    this.callListenerWithResult(EPlayerServiceResult.SUCCEED);
                }
            }
            else
            {
                Debug.Log("-----attempt to sign out when not signed in!");
                this.callListenerWithResult(EPlayerServiceResult.FAILED);
            }
		}
		
		public override string getPlayerServiceLoginText()
		{
            return m_agcManager.getLoginText();
		}
		
		public override bool isSupportingSignInToPlayerService()
		{
			return true;
		}
		
		public override bool isSignedInToPlayerService()
		{
            return m_agcManager.isSignedIn();
		}
	}
}
