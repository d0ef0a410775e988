/*
 * Reports a failed login to the game API as a form POST carrying the entered portal id, a password
 * field and the error text, and ignores whatever the server replies.
 */
using System.Collections.Generic;
using LHNetwork;
using UnityEngine;

namespace SocialConnection
{
	class HttpQueryLogConnectionError : HttpQuery
	{
		private string m_inputUsername, m_inputPassword, m_error;

		public HttpQueryLogConnectionError(string a_inputUsername, string a_inputPassword, string a_error) :
		base("https://game-api.example/game/logConnectionError")
		{
			m_inputUsername = a_inputUsername;
			m_inputPassword = a_inputPassword;
			m_error = a_error;
		}
		/// <summary>
		/// False makes the base getWWW send the fields as a POST form rather than a query string.
		/// </summary>
		public override bool httpGet()
		{
			return false;
		}
		public override Dictionary<string, string> getFields()
		{
			Dictionary<string, string> l_dictionary = new Dictionary<string, string>() { 
				{ "portalId", m_inputUsername },
				{ "password", string.IsNullOrEmpty(m_inputPassword) ? m_inputPassword : "***" },
				{ "error", m_error }
			};
			return l_dictionary;
		}
		public override void handleOK(WWW www)
		{
		}

		public override void handleError(WWW www)
		{
		}
	}
}
