// Stand-in for the Google Analytics plugin for Unity (GoogleAnalyticsV4): there is no analytics
// service here, so sessions and events are sent nowhere.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
	public void StartSession()
	{
	}

	public void LogEvent( string eventCategory, string eventAction, string eventLabel, long value )
	{
	}
}
