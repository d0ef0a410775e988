/*
 * Holds on/off flags for features received from the server, replaces them on each update and then
 * notifies registered listeners so they can read the new values.
 */
using UnityEngine;
using ClientConnection;
using System.Collections.Generic;

namespace Model
{
public static class Features
{
	public delegate void OnUpdate();
	
	/// <summary>
	/// Keys and the default value
	/// </summary>
	public static Dictionary<Feature, bool> isEnabled = new Dictionary<Feature, bool>();

	private static OnUpdate m_onUpdateListeners; 

	public static void addOnUpdateListener( OnUpdate listener )
	{
		// Listeners are combined into one multicast delegate; adding the same listener twice makes
		// it run twice per update.
		m_onUpdateListeners += listener;
	}

	public static void update( ClientConnection.FeaturesOnOff model )
	{
		// Clearing first means only the keys set below exist after each update.
		isEnabled.Clear();

		Log.Info( "Features.update(), rankings: " + model.rankings + ", missions: " + model.missions, Log.ECategory.NETWORK);

		isEnabled[Feature.RANKINGS] = model.rankings;
		isEnabled[Feature.MISSIONS] = model.missions;

		// Called after the dictionary is filled, so listeners see the new flags.
		if( m_onUpdateListeners != null ) { m_onUpdateListeners(); }
	}
	
	public static bool enabled(Feature feature)
	{
		if( isEnabled.ContainsKey( feature ) ) 
		{
			return isEnabled[feature];
		}
		else
		{
			// Before the first update every lookup lands here and reports the feature as disabled.
			Log.Warning("Setting Feature does not exist:" + feature);
			return false;
		}
	}
}
}
