using System;
using UnityEngine;

/// <summary>
/// The game's pause and time-scale switch, set by the states: each frame it sets the world's
/// time scale (bullet time's own scale, pausedTimeScale while paused, otherwise the slow-time buff
/// times the tutorial's scale) and the sounds' pitch. Get makes its object on first use.
/// </summary>
public class LetsHuntGUI : MonoBehaviour
{
	private static LetsHuntGUI m_singleton;

	public static LetsHuntGUI Get
	{
		get
		{
			if (m_singleton == null)
			{
				GameObject go = new GameObject("LetsHuntGUI");
				DontDestroyOnLoad(go);
				m_singleton = go.AddComponent<LetsHuntGUI>();
			}
			return m_singleton;
		}
	}

	public static bool fullScreen
	{
		get { return Screen.fullScreen; }
		set { Screen.fullScreen = value; }
	}

	public bool Paused = false;
	public bool BulletTime = false;
	/// <summary>
	/// The time scale while paused: 0 stops the world, 1 keeps 3D screens (gun shop, cups) moving.
	/// </summary>
	public float pausedTimeScale = 0f;
	public float slowTimeBuffTimeScale = 1f;
	public float tutorialTimeScale = 1f;
	public float nonBulletTimeSoundPitch = 1f;
	public bool useMouseLook = false;
	public bool debug3D = false;
	/// <summary>
	/// Called when the application loses focus; the current state sets it.
	/// </summary>
	public Action onLostFocus;

	private float? m_pitchTarget = null;

	/// <summary>
	/// The world's time scale when not paused; player and camera divide by it to keep real speed.
	/// </summary>
	public float nonPausedTimeScale
	{
		get { return slowTimeBuffTimeScale * tutorialTimeScale; }
	}

	void Awake()
	{
		m_singleton = this;
	}

	public void lostFocus()
	{
		if (onLostFocus != null)
		{
			onLostFocus();
		}
	}

	void Update()
	{
		if (BulletTime)
		{
			Time.timeScale = BulletTimeRun.Get.currentTimeScale;
		}
		else
		{
			Time.timeScale = Paused ? pausedTimeScale : nonPausedTimeScale;
		}

		float pitch = BulletTime ? BulletTimeRun.Get.currentPitchScale : nonBulletTimeSoundPitch;
		// Set only on change, so the pitch glides to a new target instead of restarting each frame.
		if (!m_pitchTarget.HasValue || m_pitchTarget.Value != pitch)
		{
			m_pitchTarget = pitch;
			SoundGlobalPitch.Get.Set(pitch, false);
		}
		SoundGlobalPitch.Get.Update();
	}
}
