/*
 * Measures the frame rate from the real time that passes between Update calls and sums each
 * frame's rate into a struct. Every 0.5 seconds of real time it averages those samples, builds a
 * multi-line stats text and colours it by the average. The text goes to the ViewFPS given through
 * setView, but only when one is set and visible. The accumulator is reset at the end of each
 * window whether or not anything was shown, so Update must run once per frame to keep the timing
 * right. The extra lines are read from several global singletons (active location, player, screen
 * resolutions) and appear only when those objects exist.
 */
using UnityEngine;

public class FpsCounterComponent : ITopUI
{
	private const float FPS_DISPLAY_INTERVAL = 0.5f; // Refresh rate of fps-display.

	private ViewFPS m_viewFPS = null;

	/// <summary>
	/// This is a struct kept in a field. Its methods are called directly on m_fpsDisplay, so they
	/// change the field itself and not a copy.
	/// </summary>
	private struct FpsAccumulator
	{
		public float accum;  // fps accumulated over the last FPS_DISPLAY_INTERVAL seconds.
		public int frames;   // how many frames are accumulated.
		public float min;
		public float max;
		public float avg;

		public void updatePerFrame(float fpsNow)
		{
			accum += fpsNow;
			frames++;
			min = Mathf.Min(min, fpsNow);
			max = Mathf.Max(max, fpsNow);
		}
		
		public void updateAvg()
		{
			// With no frames the average is -1. For example, samples of 60, 58 and 62 give accum
			// 180 over 3 frames and an average of 60.
			avg = frames == 0 ? -1 : accum / frames;
		}
		
		public void reset()
		{
			accum = 0;
			frames = 0;
			// min starts high and max starts at zero, so the first sample of every window replaces
			// both.
			min = 1000.0f;
			max = 0.0f;
		}
	}
	
	private FpsAccumulator m_fpsDisplay = new FpsAccumulator();
	
	private float m_fpsDisplayTimeLeft = FPS_DISPLAY_INTERVAL; 
	
	private float m_lastRealtime;
	public FpsCounterComponent()
	{
		// Seeding the timestamp here means the first Update measures the time since the component
		// was constructed.
		m_lastRealtime = UnityEngine.Time.realtimeSinceStartup;
		m_fpsDisplay.reset();
	}
	
	public void setView(ViewFPS viewFPS) { m_viewFPS = viewFPS; } 
	
	public void	Update()
	{
		// realtimeSinceStartup is wall-clock time and is not affected by Time.timeScale, so
		// pausing or slowing the game does not change the reading.
		float deltaTime = Time.realtimeSinceStartup - m_lastRealtime;
		m_lastRealtime = Time.realtimeSinceStartup;

		// This is the rate for this frame alone. For example, a delta of 0.02 s gives 50.
		float currFps = 1.0f / deltaTime;
		
		// collect for FPS 
		m_fpsDisplayTimeLeft -= deltaTime;
		m_fpsDisplay.updatePerFrame(currFps);
		// The window closes once the remaining time reaches zero or below. Any overshoot is
		// dropped because the timer is set back to the full interval at the end.
		if (m_fpsDisplayTimeLeft <= 0.0)
		{ 
			m_fpsDisplay.updateAvg();
			
			if ((m_viewFPS != null) && (m_viewFPS.visible))
			{
                string stats = string.Format("FPS {0:F2} (min {1:F2} max {2:F2})\nSize {3}x{4}\nVersion {5}\nBundles cache: {6}",
                                             m_fpsDisplay.avg, m_fpsDisplay.min, m_fpsDisplay.max,
                                             ScreenResolutions.get.renderSize.x, ScreenResolutions.get.renderSize.y,
                                             LetsHuntVersion.revision,
                                             BundleDownloader.useCache ? "true" : "false");
				
				if (Locations.ActiveLocation.Get != null)
				{
					stats += string.Format("\nSkybox orig size {0}\nAnimals:{1}, bullet hit particles:{2}",
					                                                      Locations.ActiveLocation.Get.locationBehaviour.skyBoxOriginalSize,
					                                                      Locations.ActiveLocation.Get.AnimalCount,
                                                          				  Locations.ActiveLocation.Get.bulletHit != null ? Locations.ActiveLocation.Get.bulletHit.instancesCount.ToString() : "none");
				}
				
				if (Player.Get != null)
				{
					float azimuth = Player.Get.mouseLook.RotationX;
					float altitude = Player.Get.mouseLook.RotationY;
					
					stats += string.Format("\n(View angle: horiz {0} vertical {1})",
					                                  azimuth,
					                                  altitude);
					
					stats += "\nAverage FPS: " + GameStates.AbstractPlayLocationState.averageFps;

					stats += string.Format("\n(debug spawn AI: {0})",
					                                  Player.Get.debugSpawnAI);					
					
					stats += "\nLookSensitivityX: " + Player.Get.mouseLook.sensitivityX;
					stats += "\nLook delta max magnitude: " + Player.Get.mouseLook.testMaxDeltaMagnitude;						
				}

                stats += "\nDPI: " + GuiUtils.dpi.ToString("#0.00");

                Color txtColor = Color.white;
                // Averages below 16 show red, averages from 16 up to just under 30 show yellow,
                // and 30 or more shows green. An average of 25, for example, is yellow.
                if (m_fpsDisplay.avg < 16.0f)
                {
                    txtColor = Color.red;
                }
                else
                {
                    if (m_fpsDisplay.avg < 30.0f)
                    {
                        txtColor = Color.yellow;
                    }
                    else
                    {
                        txtColor = Color.green;
                    }
                }

				m_viewFPS.setText(stats);
                m_viewFPS.setColor(txtColor);
			}
			
			// Both the timer and the accumulator restart here even when the view is missing or
			// hidden, so samples never carry over into the next window.
			m_fpsDisplayTimeLeft = FPS_DISPLAY_INTERVAL;
			m_fpsDisplay.reset();
		} 
		
	}
}
