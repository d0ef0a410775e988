/*
 * Asks the server to create a new player, sending no form fields. The trimmed response body is
 * treated as the new player's name and passed to the callback given at construction.
 */
using System.Collections.Generic;
using UnityEngine;
using LHNetwork;

namespace SocialConnection.CustomUi
{
    class HttpQueryCustomUiCreatePlayer : HttpQuery
    {
        #region Constructors

        public HttpQueryCustomUiCreatePlayer(string url, OnResponse aOnPlayerName) : base(url)
        {
            m_onPlayerName = aOnPlayerName;
        }

        #endregion Constructors

        #region HttpQuery overrides

        public override Dictionary<string, string> getFields()
        {
            return new Dictionary<string, string>{};
        }

        public override void handleOK(WWW www)
        {
            // Trim drops surrounding whitespace, such as a trailing newline in the body.
            var playerName = www.text.Trim();
            m_onPlayerName(playerName);    
        }

        public override void handleError(WWW www)
        {
            // On failure, only a log entry is written and the callback is never invoked.
            Log.Error("Creating new player failed");
        }

        #endregion HttpQuery overrides

        #region Fields

        public delegate void OnResponse(string playerName);

        OnResponse m_onPlayerName;

        #endregion Fields
    }
}
