/*
 * Trades a username and password for a session id. Both values are sent as form fields. On
 * success, the trimmed response body goes to the callback. On failure, the login form is opened
 * again so the user can retry.
 */
using UnityEngine;
using System.Collections.Generic;

namespace SocialConnection.CustomUi
{
    class HttpQueryCustomUiToSessionId : LHNetwork.HttpQuery
    {
        #region Constructors

        public HttpQueryCustomUiToSessionId(string url, string a_inputUsername, string a_inputPassword, OnSessionId a_onSessionId) : base(url)
        {
            m_inputUsername = a_inputUsername;
            m_inputPassword = a_inputPassword;
            m_onSessionId = a_onSessionId;
        }

        #endregion Constructors

        #region HttpQuery overrides

        public override Dictionary<string, string> getFields()
        {
            var data = new Dictionary<string, string>();
            data.Add("username", m_inputUsername);
            data.Add("password", m_inputPassword);

            return data;
        }

        public override void handleOK(WWW www)
        {
            // The whole trimmed body is used as the session id.
            var sessionId = www.text.Trim();
            m_onSessionId(sessionId);
        }

        public override void handleError(WWW www)
        {
            // Requires the active SocialApi to be SocialApiCustomUi. With any other instance, the
            // as-cast yields null and the call throws.
            Log.Info("WWW error, probably invalid username / password, try again");
            (SocialApi.Instance as SocialApiCustomUi).showInputUsername();
        }

        #endregion HttpQuery overrides

        #region Fields

        public delegate void OnSessionId(string sessionId);

        string m_inputUsername;
        string m_inputPassword;
        OnSessionId m_onSessionId;

        #endregion Fields
    }
}
