/*
 * Implements SocialApi for play without a portal. initializeStartupInfo opens a login form and
 * pauses the GUI. An empty username first creates a player on the server and then logs in as that
 * player. A filled username logs in directly. Login resolves the dev server from the chosen name,
 * requests a session id and, on success, stores the choices in PlayerPrefs and publishes a
 * CustomUiStartupInfo through startupInfoChanged. Friend, share, request and payment calls answer
 * at once with local stub profiles, a zero count, or only a log line.
 */
using System;
using System.Collections.Generic;
using Model;
using UnityEngine;

namespace SocialConnection.CustomUi
{
    public class SocialApiCustomUi : SocialApi
    {
        #region Constants

        /// <summary>
        /// Relative paths appended to m_www, which already ends with a slash.
        /// </summary>
        private const string USER_NAME_TO_SESSION_ID_URL = "/game/customUiToSessionId";
        public const string TEST_AVATAR = "http://localhost/letshunt/avatar.jpg";
        private const string CREATE_NEW_USER_URL = "/game/customUiCreatePlayer";
                            
        #endregion Constants

        #region Local map from huntDevName to port

        /// <summary>
        /// Dev name to server port. A name not listed here makes initServerFields throw.
        /// </summary>
        private static Dictionary<string, int> huntDevToPort = new Dictionary<string, int>()
        {
            {"android", 8091},
            {"desi1", 8990},
            {"designer2", 8999},
            {"fb", 8082},
            {"game", 9002},
            {"alpha", 8087},
            {"bravofb", 8083},
            {"bravonk", 8093},
            {"charlie", 8998},
            {"webplayer", 8084},
            {"delta", 8089},
            {"nk", 8090},
            {"echofb", 8098},
            {"echonk", 8099},
            {"foxtrot", 8061},
            {"golf", 8085},
            {"brarimex", 8095},
            {"hotel", 8995}
        };

        #endregion Local map from huntDevName to port
        private string m_protocol; 
        private string m_www;
        private string m_serverAddr;
        private int m_serverPort;
        private bool m_askAndSendCustomUiStartupInfo;
        private string m_devName;

        #region Constructors

        public SocialApiCustomUi() : base()
        {

        }

        #endregion Constructors

        #region SocialApi overrides

        public override void initializeStartupInfo()
        {
            showInputUsername();
        }

        Gui.ViewCustomUiLogin m_loginGui;

        public void showInputUsername()
        {
            // Only one login form exists at a time. onInputUsernameAnswer clears the field, so a
            // later failed login can open a new form.
            if (m_loginGui != null)
            {
                return;
            }

             m_loginGui = new Gui.ViewCustomUiLogin();
             m_loginGui.onAnswer = onInputUsernameAnswer;
            var lh = GameUI.LetsHuntGUI.Get;
            lh.Paused = true;
        }

        void onInputUsernameAnswer(string devName, string inputUsername, string inputPassword, 
                bool useCache, bool resetTutorials, bool turnOffTutorials)
        {
            if (m_loginGui != null)
            {
                // The form is disposed before any request is made.
                m_loginGui.dispose();
                m_loginGui = null;
            }
            GuiUtils.oldGuiActive = true;

            // An empty or null username takes the create-player path, and the password is ignored.
            if (string.IsNullOrEmpty(inputUsername))
            {
                createNewUser(devName);
            }
            else
            {
                login(devName, inputUsername, inputPassword, useCache);
            }

            // Tutorial flags are set right after the request is issued, whatever its outcome. They
            // stay unset if initServerFields throws.
            var gc = GameContext.Get;
            gc.resetTutorials = resetTutorials;
            gc.tutorialsOff = turnOffTutorials;
        }

        void login(string devName, string inputUsername, string inputPassword, bool useCache)
        {
            // Must run first, because the URL, host and port used below come from the fields it
            // fills.
            initServerFields(devName);

            // The language is always "pl".
            var lang = "pl";
            // Built before the request and captured by the callback, which only fills in
            // sessionId.
            var startupInfo = new CustomUiStartupInfo(m_www, m_serverAddr, m_serverPort)
                                   {
                                       lang = lang,
                                       playerSocialProfile = new SocialProfile
                                                                     {
                                                                         id = inputUsername,
                                                                         typeOfId = SocialProfile.EIDType.PORTAL,
                                                                         Name = inputUsername,
                                                                     }
                                   };

            LHNetwork.HttpMessenger.Get.askQuery(new HttpQueryCustomUiToSessionId(m_www + USER_NAME_TO_SESSION_ID_URL, inputUsername, inputPassword,
                   (string sessionId) =>
                       {
                           // Preferences are saved only after a session id arrives, so a failed
                           // login leaves the previous values.
                           PlayerPrefs.SetString("customUiDevName", devName);
                           PlayerPrefs.SetString("customUiUsername", inputUsername);
                           PlayerPrefs.SetString("customUiPassword", inputPassword);
                           PlayerPrefs.SetInt("useCache", useCache ? 1 : 0);
                           // The cache choice is applied to BundleDownloader as well as stored.
                           BundleDownloader.useCache = useCache;

                           startupInfo.sessionId = sessionId;
                           startupInfoChanged(startupInfo);
                       }
               ));
        }

        void createNewUser(string devName)
        {
            initServerFields(devName);

            LHNetwork.HttpMessenger.Get.askQuery(new HttpQueryCustomUiCreatePlayer(m_www + CREATE_NEW_USER_URL,
                   (string newPlayerName) =>
                       {
                           // The new player always logs in with a fixed password and with the
                           // cache on, whatever the form's cache setting was.
                           login(devName, newPlayerName, "qwerty", true);
                       }
               ));
        }

        void initServerFields(string devName)
        {
            // Recomputes only on the first call or when the dev name changes. For example, "alpha"
            // takes port 8087 from the table.
            if (m_serverAddr == null || m_devName != devName)
            {
                m_protocol = "http:";

                m_www = m_protocol + "//huntdev-" + devName + ".devs.example/";

                m_serverAddr = "huntdev-" + devName + ".devs.example";
                // The address fields are already overwritten when an unknown name throws here.
                // m_devName keeps the old name, so the next call recomputes.
                if (!huntDevToPort.TryGetValue(devName, out m_serverPort))
                    throw new Exception("Undefined huntdev name " + devName);
                m_devName = devName;
            }
        }

        /// <summary>
        /// Always true here, unlike the portal implementation.
        /// </summary>
        public override bool supportsInvitableFriends()
        {
            return true;
        }

        public override void getFriends(OnPeopleResponse callback)
        {
            // A single fixed local friend using the test avatar.
            var localFriends = new List<SocialProfile>
            {
                new SocialProfile
                {
                    id = "test",
                    Name = "Local Friend",
                    PicturePath = TEST_AVATAR
                }
            };

            callback(localFriends);
        }

        public override void getInvitableFriends(OnPeopleResponse callback)
        {
            var localFriends = new List<SocialProfile>
            {
                new SocialProfile
                {
                    id = "test",
                    typeOfId = SocialProfile.EIDType.INVITABLE,
                    Name = "Local Friend",
                    PicturePath = TEST_AVATAR
                }
            };

            callback(localFriends);
        }

        public override int getMaxFriendsNumberForRequest()
        {
            // Both limits return -1 here, where the portal implementation returns 50.
            return -1;
        }
        public override int getMaxFriendsNumberForInvite()
        {
            return -1;
        }

        public override void getPeopleInfoList(List<string> ids, OnPeopleResponse callback)
        {
            var peopleInfos = new List<SocialProfile>();
            // One stub profile per id, in input order, named "LocalPID " plus the id.
            foreach (var id in ids)
            {
                peopleInfos.Add(new SocialProfile
                {
                    id = id,
                    typeOfId = SocialProfile.EIDType.PORTAL,
                    Name = "LocalPID " + id,
                    PicturePath = TEST_AVATAR
                });
            }
            callback(peopleInfos);
        }

        public override void socialShare(string message, OnSocialShareStatus callback, string shareName = null)
        {
            Log.Info("Social Share: " + message + " with image " + shareImageUrl(shareName));
            // The callback runs at once, before this method returns.
            callback();
        }

        public override void socialInviteAnyone(string message)
        {
            Log.Info("Social Invite: " + message);
        }

        public override void socialRequest(string message, string title, string imgUrl, string uidsGroup, string[] uids, OnPeopleResponse callback, string actionType = null, string objectId = null)
        {
            Log.Info("Social Request: " + message);
            // The only profile reported back is the current player's own social profile.
            callback(new List<SocialProfile> { PlayerInfo.Get.profile.social } );
        }

        public override void initPayment(string paymentStructure)
        {
            Log.Info("InitPayment paymentStructure: " + paymentStructure);
        }

        public override void socialFBRequest(string message, string[] uids, OnPeopleCountResponse callback)
        {
            // Always reports zero.
            callback(0);
        }

        public override void refreshPage()
        {
            Debug.Log("Trying to refresh page...");
        }
        #endregion SocialApi overrides
    }
}
