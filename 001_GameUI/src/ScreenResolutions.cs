/*
 * Lazily created singleton that tracks the chosen screen resolution. It offers a list of
 * selectable resolutions: a fixed set of common sizes plus the desktop size at startup, matched
 * against what Screen.resolutions reports. Setting current switches the real display mode only
 * when canChangeResolutions is true. Whether or not the mode changes, setting it also refreshes
 * the pause texture.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ScreenResolutions
{
	static ScreenResolutions m_instance;
	public bool canChangeResolutions = false;
	Vector2Int m_current;
	Vector2Int m_defaultScreenResolution;

	ScreenResolutions ()
	{
		// Both values are captured once, when the instance is created, so defaultScreenResolution
		// keeps the display's resolution at first access.
		m_defaultScreenResolution = new Vector2Int (Screen.currentResolution.width, Screen.currentResolution.height);
		m_current = new Vector2Int (Screen.currentResolution.width, Screen.currentResolution.height);
	}

	public static ScreenResolutions get {
		get {
			if (m_instance == null) {
				m_instance = new ScreenResolutions ();
			}
			
			return m_instance;
		}
	}
	
	public Vector2Int current { get { return m_current; } 
		set{
			if (m_current != value) 
			{
				m_current = value;
				Log.Info ("ScreenResolution.get.current changed to " + m_current.ToString(), Log.ECategory.DEFAULT);
				
				if( canChangeResolutions )
				{
					// Screen.SetResolution is skipped when the display already has the requested
					// size; the true argument asks for fullscreen.
					if (m_current.x != Screen.currentResolution.width || m_current.y != Screen.currentResolution.height) 
					{
						Screen.SetResolution (m_current.x, m_current.y, true);
						Log.Info ("Calling Screen.SetResolution to "+ m_current.ToString(), Log.ECategory.DEFAULT);
					}
				}

				// Runs for every change of value, even when the display mode itself is left as it
				// was.
				Gui.PauseTexture.refreshIfVisible();
			}
		}
	}
	
	void describeResolutions ()
	{
		foreach (Resolution resolution in Screen.resolutions) {
			Log.Info ("[Possible Screen Resolution] w:" + resolution.width + ", h: " + resolution.height + ", refresh: " + resolution.refreshRate, Log.ECategory.DEFAULT);
		}
		Log.Info ("Screen.currentResolution: " + Screen.currentResolution.width + " " + Screen.currentResolution.height, Log.ECategory.DEFAULT);
	}

	public Vector2Int defaultScreenResolution {
		get {
			return m_defaultScreenResolution;
		}
	}

	List<Vector2Int> m_common = new List<Vector2Int> () {
		new Vector2Int (640, 480),
		new Vector2Int (800, 600),
		new Vector2Int (1024, 768),
		new Vector2Int (1280, 800),
		new Vector2Int (1280, 1024),
		new Vector2Int (1366, 768),
		new Vector2Int (1440, 900),
		new Vector2Int (1600, 900),
		new Vector2Int (1680, 1050),
		new Vector2Int (1920, 1080),
		new Vector2Int (1920, 1200)
	};

	List<Vector2Int> m_allowed = new List<Vector2Int> ();
		
	List<Vector2Int> getAllowed ()
	{
		// Built once, on first use. The startup resolution goes at index 0 when it is not one of
		// the common sizes.
		if (m_allowed.Count == 0) {
			m_allowed.AddRange (m_common);
			if (!m_allowed.Contains (m_defaultScreenResolution)) {
				m_allowed.Insert (0, m_defaultScreenResolution);
			}

			describeResolutions ();
		}
		return m_allowed;
	}

	public List<Vector2Int> getPossible ()
	{
		List<Vector2Int> result = new List<Vector2Int> ();
		List<Vector2Int> allowed = getAllowed ();
		// Keeps the order of Screen.resolutions. One width and height can appear more than once if
		// the platform lists it at several refresh rates. Example: if the display reports 1280x720
		// and 1920x1080, only 1920x1080 is returned.
		foreach (Resolution resolution in Screen.resolutions) {
			Vector2Int v2 = new Vector2Int (resolution.width, resolution.height);
			if (allowed.Contains (v2)) {
				result.Add (v2);
			}
		}

		// With no common match, every reported size is offered. If the platform reports nothing at
		// all, the allowed list is used, so the result is never empty.
		if( result.Count == 0)
		{
			foreach (Resolution resolution in Screen.resolutions) {
				Vector2Int v2 = new Vector2Int (resolution.width, resolution.height);
				result.Add (v2);
			}
		}

		if (result.Count == 0) {
			result.AddRange (allowed);
		}

		return result;
	}

	public Vector2Int getClosestPossible (Vector2Int current)
	{
		List<Vector2Int> possible = getPossible ();
		if (possible.Contains (current)) {
			return current;
		}
		// If current is not in the list, the first entry of getPossible is returned; no distance
		// to current is measured.
		return possible [0];
	}
	

	/// <summary>
	/// Reads Screen.width and Screen.height, the current render surface, which can differ from the
	/// value held in current.
	/// </summary>
	public Vector2Int renderSize { get { return new Vector2Int (Screen.width, Screen.height); } }
	public int renderWidth { get { return renderSize.x; } }
	public int renderHeight { get { return renderSize.y; } }
}
