/*
 * Wraps Unity's Social.localUser authentication in a one-attempt-at-a-time sign-in flow. It tracks
 * whether an attempt is pending and whether sign-in succeeded, stores the local user's id on
 * success and passes the result to one callback supplied by the caller. The credential get, set
 * and clear methods pass straight through to SocialApiMobile.instance. attemptSignIn starts the
 * flow, and onAuthenticate ends it, whether Unity reports a result or the call throws.
 */
using System;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace SocialConnection.Android
{
    public class AppleGameCenterManager
    {
        /// <summary>
        /// Emptied at the start of each attempt and filled from Social.localUser.id only on
        /// success.
        /// </summary>
        private string m_gcID = string.Empty;

        private bool m_authenticating = false;
        /// <summary>
        /// Only onAuthenticate sets this, and only to true, so after one success every later
        /// attemptSignIn throws.
        /// </summary>
        private bool m_isSignedIn = false;

        public delegate void OnAuthentication(bool success);
        /// <summary>
        /// Holds the callback for the pending attempt only, and is cleared before that callback
        /// runs.
        /// </summary>
        private OnAuthentication m_listenerForAuthentication = null;

        public AppleGameCenterManager()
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

        public string getGCId()
        {
            return m_gcID;
        }

        public string getLoginText()
        {
            if (isSignedIn() == true)
            {
                return Model.Common.GetText("google.play.games.sign.out.text", null);
            }
            else
            {
                return Model.Common.GetText("google.play.games.sign.in.text", null);
            }
        }

        public PlayerCredentials getInstallationCredentials()
        {
            return SocialConnection.Android.SocialApiMobile.instance.getInstallationCredentials();
        }

        public PlayerCredentials getCurrentCredentials()
        {
            return SocialConnection.Android.SocialApiMobile.instance.getCurrentCredentials();
        }

        public void setCurrentCredentials(PlayerCredentials credentials)
        {
            SocialConnection.Android.SocialApiMobile.instance.setCurrentCredentials(credentials);
        }

        public void clearCurrentCredentials()
        {
            SocialConnection.Android.SocialApiMobile.instance.clearCurrentCredentials();
        }

        /// <summary>
        /// Returns true only when both are non-null, both have a non-empty login and pass, and both
        /// pairs match exactly. Two credentials with the same empty pass therefore compare unequal.
        /// </summary>
        public static bool areCredentialsEqual(PlayerCredentials a, PlayerCredentials b)
        {
            if (a == null || b == null)
            {
                return false;
            }
            if (string.IsNullOrEmpty(a.login) || string.IsNullOrEmpty(a.pass))
            {
                return false;
            }
            if (string.IsNullOrEmpty(b.login) || string.IsNullOrEmpty(b.pass))
            {
                return false;
            }
            return (a.login == b.login && a.pass == b.pass);
        }

        /// <summary>
        /// Both guards throw before any state changes, so a rejected call leaves the pending
        /// attempt and its listener as they were.
        /// </summary>
        public void attemptSignIn(OnAuthentication userOnAuthentication)
        {   
            if (m_authenticating == true)
            {
                throw new Exception("SignIn is pending!");
            }

            if (this.isSignedIn() == true)
            {
                throw new Exception("Already signed in!");
            }

            // Set before Authenticate is called, so a second call made during the attempt hits the
            // pending guard.
            m_authenticating = true;

            m_gcID = string.Empty;

            Debug.Log("Attempt to sign in...");

            m_listenerForAuthentication = userOnAuthentication;

            try
            {
                Social.localUser.Authenticate(onAuthenticate);

            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                onAuthenticate(false);
            }
        }

        private void onAuthenticate(bool success)
        {
            // Cleared first, so a listener reacting to a failure can call attemptSignIn again
            // without hitting the pending guard.
            m_authenticating = false;

            if (success)
            {
                m_isSignedIn = true;
                m_gcID = Social.localUser.id;

                Debug.LogWarning("Login successful! : " + Social.localUser.id);
            }
            else
            {
                Debug.LogWarning("Failed to sign in with Game Center.");
            }

            if (m_listenerForAuthentication != null)
            {
                // The listener is taken and the field is nulled before the call. A listener that
                // starts a new attempt then keeps its new callback, which is not wiped afterwards.
                OnAuthentication userListener = m_listenerForAuthentication;
                m_listenerForAuthentication = null; //For case when new listener will be postulated
                userListener(success);
            }
        }
    }
}
