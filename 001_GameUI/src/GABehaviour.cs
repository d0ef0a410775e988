/*
 * Unity component that starts a Google Analytics session and logs one initialization event through
 * the assigned tracker.
 */
using UnityEngine;

public class GABehaviour : MonoBehaviour
{
	public GoogleAnalyticsV4 googleAnalytics;

	public void startSession ()
	{
		googleAnalytics.StartSession ();
		googleAnalytics.LogEvent ("Init", "InitGP", "Initialize Google Play", 1);
	}
}
