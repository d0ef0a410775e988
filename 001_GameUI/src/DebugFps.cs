/*
 * Drives an on-screen debug readout that is throttled by unscaled real time. Each update call adds
 * up elapsed time, and every half second it rebuilds a multi-line text. That text covers FPS
 * stats, render size, build revision, bundle cache use, location and player look values, and it is
 * colored by average FPS. The view is created hidden and only refreshed while visible, so setting
 * visible is what turns it on.
 */
using Gui;
using static GuiUtils;
using Model;
using UnityEngine;

public class DebugFps
{
	private const float FPS_DISPLAY_INTERVAL = 0.5f;

	private ViewFPS m_viewFPS;

	float m_lastRealtime;
	/// <summary>
	/// Starting at the full interval puts the first refresh half a second after construction rather
	/// than at once.
	/// </summary>
	float m_fpsDisplayTimeLeft = FPS_DISPLAY_INTERVAL;

	public DebugFps()
	{
		// Time.realtimeSinceStartup ignores Time.timeScale, so the throttle keeps running while
		// game time is slowed or stopped.
		m_lastRealtime = Time.realtimeSinceStartup;

		setView();
	}

	public void dispose()
	{
		if(m_viewFPS != null)
		{
			m_viewFPS.dispose();
			m_viewFPS = null;
		}
	}


	public bool visible
	{
		get
		{
			// After dispose the view is null, so visible reads false and writes are ignored.
			return (m_viewFPS != null)? m_viewFPS.visible : false;
		}
		set
		{
			if(m_viewFPS != null) m_viewFPS.visible = value;
		}
	}

	public void setView()
	{
		// View initialization
		m_viewFPS = new ViewFPS("GUI/DebugWindow/DebugFPS", SortLayer.TOOLTIP, null);
		m_viewFPS.visible = false;
	}

	public void update()
	{
		// compute real delta time
		float realtime = Time.realtimeSinceStartup;
		float deltaTime = realtime - m_lastRealtime;
		m_lastRealtime = realtime;

		// decrease FPS display timer
		m_fpsDisplayTimeLeft -= deltaTime;
		
		// if it's time to refresh the FPS display...
		if (m_fpsDisplayTimeLeft <= 0.0f)
		{
			// The timer is reset below even while hidden, so a view shown mid-interval waits up to
			// 0.5 s for its first text.
			if (m_viewFPS != null)
			if (m_viewFPS.visible)
			{
				// Update FPS display
				
				string displayText = string.Format("FPS {0:F2} (min {1:F2} max {2:F2})\nSize {3}x{4}\nVersion {5}\nBundles cache: {6}",
					GameContext.Get.fps.getAverageFPS(),
					GameContext.Get.fps.getMinFPS(),
					GameContext.Get.fps.getMaxFPS(),
					ScreenResolutions.get.renderSize.x,
					ScreenResolutions.get.renderSize.y,
					LetsHuntVersion.revision,
					BundleDownloader.useCache? "true" : "false");
				
				// The location and player sections are appended only when those objects exist.
				if (null != Locations.ActiveLocation.Get)
					displayText += string.Format("\nAnimals:{0}, bullet hit particles:{1}",
						Locations.ActiveLocation.Get.AnimalCount,
						Locations.ActiveLocation.Get.bulletHit != null? Locations.ActiveLocation.Get.bulletHit.instancesCount.ToString() : "none");
				
				if(Player.Get != null)
				{
					var rx = Player.Get.mouseLook.RotationX;
					var ry = Player.Get.mouseLook.RotationY;
					displayText += string.Format("\n(View angle: horiz {0} vertical {1})", rx, ry);

					displayText += "\nAverage FPS: " + GameStates.AbstractPlayLocationState.averageFps;
					displayText += string.Format("\n(debug spawn AI: {0})", Player.Get.debugSpawnAI);
					
					displayText += "\nLookSensitivityX: " + Player.Get.mouseLook.sensitivityX;
					displayText += "\nLook delta max magnitude: " + Player.Get.mouseLook.testMaxDeltaMagnitude;
				}
				
				displayText += "\nDPI: " + GuiUtils.dpi.ToString("#0.00");
				
				// Update FPS color
				Color fpsColor = Color.white;
				// Below 16 is red, 16 up to under 30 is yellow, and 30 or more is green; for
				// example, 24.5 gives yellow.
				if (GameContext.Get.fps.getAverageFPS() < 16.0f)
					fpsColor = Color.red;
				else if (GameContext.Get.fps.getAverageFPS() < 30.0f)
					fpsColor = Color.yellow;
				else fpsColor = Color.green;
				
				// Actually update view and send it to the GPU
				m_viewFPS.setText(displayText);
				m_viewFPS.setColor(fpsColor);
			}
			
			// Reset timer
			m_fpsDisplayTimeLeft = FPS_DISPLAY_INTERVAL;
		}
	}
}
