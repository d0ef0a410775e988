/*
 * Drives Google Analytics in the hosting web page by evaluating JavaScript strings through
 * Application.ExternalEval. init first loads analytics.js and then creates the tracker, with the
 * user id when one was given; pageView and stillPlaying send hits through the ga function that
 * init defines.
 */
using UnityEngine;

namespace SocialConnection
{
    public class GoogleAnalyticsIntegration
    {
		string m_propertyId;
		string m_userId;

		public GoogleAnalyticsIntegration (string propertyId, string userId)
		{
			m_propertyId = propertyId;
			m_userId = userId;
			}

		public void init (){
			string jsAnalytics = "(function(i,s,o,g,r,a,m){i['GoogleAnalyticsObject']=r;i[r]=i[r]||function(){" +
				"(i[r].q=i[r].q||[]).push(arguments)},i[r].l=1*new Date();a=s.createElement(o)," + 
				"m=s.getElementsByTagName(o)[0];a.async=1;a.src=g;m.parentNode.insertBefore(a,m)" +
				"})(window,document,'script','//www.google-analytics.com/analytics.js','ga');";
		
			Application.ExternalEval (jsAnalytics);
			
			string createProfile = "";
			if (m_userId != null) {
				createProfile = "ga('create', '" + m_propertyId + "', {'userId': '" + m_userId + "'});";
			} else {
				createProfile = "ga('create', '" + m_propertyId + "', 'auto');";
			}
			
			Application.ExternalEval ( createProfile ); 
		}

		public void pageView(){
			string pageView = "ga('send', 'pageview');";
			Application.ExternalEval(pageView);
		}

		/// <summary>
		/// Formats seconds as hh:mm:ss with two-digit fields: 3725.4 gives 01:02:05. Hours are not
		/// wrapped, so 360000 gives 100:00:00.
		/// </summary>
		private string secondsToHms(float d){
			string s_hour = global::System.Math.Floor (d / 3600).ToString("00");
			string s_minute = global::System.Math.Floor (d % 3600 / 60).ToString("00");
			string s_second = global::System.Math.Floor (d % 3600 % 60).ToString("00");

			return s_hour + ':' + s_minute + ':' + s_second;
		}

		public void stillPlaying(float gameTime){
			string intervalHms = secondsToHms(gameTime);
			string intervalSeconds = gameTime.ToString ("0");

			// Sends the hh:mm:ss string as the label and the rounded seconds as the value; 3725.4
			// gives label 01:02:05 and value 3725.
			string eventString = "ga('send', 'event', 'Time', 'Log', '" + intervalHms + "', " + intervalSeconds + ");";
			Application.ExternalEval (eventString);
		}
    }
}
