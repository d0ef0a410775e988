/*
 * Wraps Unity's Debug logging: Info prints only for categories in the production list, warnings
 * and errors always print, and logWithTime reports seconds elapsed between calls.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public static class Log
{
    public enum ECategory
    {
        DEFAULT,

        OBJECT_DUMP,
        SPAWN,
        NETWORK,
        GOLD,
        QUEST,
        EQUIPPED,
        LOCATION_INSTANTIATE,
        PATH_FINDING,
        SOUND
    }

    /// <summary>
    /// With this list empty, isInfoAllowed returns false for every category, so Info prints nothing
    /// until a category is added here.
    /// </summary>
    static private List<ECategory> m_categoriesEnabledInProduction = new List<ECategory>()
    {
    };

	static private float m_last_log_time = 0;
	
	public static bool isInfoAllowed(ECategory category = ECategory.DEFAULT)
	{
		return m_categoriesEnabledInProduction.Contains(category);
	}
	
	public static void Info(string s, ECategory category = ECategory.DEFAULT )
	{
        if (isInfoAllowed(category) == false) { return; }

        // Non-default categories get a prefix, e.g. "[NETWORK] connected"; DEFAULT messages print
        // as given.
        if (category != ECategory.DEFAULT)
		{
			s = "[" + category + "] " + s;
		}
		Debug.Log(s + "\n");
	}
	
	public static void Warning(string s)
	{
		Debug.LogWarning(s);
	}
	
	public static void Error(string s)
	{
		Debug.LogError(s);
	}
	
	public static void ConnectionError(string e)
	{
	}
	
	public static void initializeSettings()
	{
	}

	public static void resetLogTime()
	{
		m_last_log_time = Time.realtimeSinceStartup;
	}
	
	public static void logWithTime(string s)
	{
		float now = Time.realtimeSinceStartup;
		// Measures from the last resetLogTime or logWithTime call; before either has run, from
		// zero, so the first delta is the time since startup.
		float delta = now - m_last_log_time;
		Debug.LogWarning("" + delta + "-" + s);
		m_last_log_time = now;

	}
}
