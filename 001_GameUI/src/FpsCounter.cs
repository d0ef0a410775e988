/*
 * Turns the real time between successive update() calls into per-frame FPS samples, and every half
 * second publishes their mean as the average. Min and max are reset at each half-second boundary,
 * so they describe only the interval in progress.
 */
using UnityEngine;

public class FpsCounter
{
    private const float FPS_DISPLAY_INTERVAL = 0.5f;
	private float accum = 0f;
	private int totalFrames = 0;
	private int frames = 0;
	private float minFps = 0f;
	private float maxFps = 0f;
	private float avgFps = 0f;
	private float m_lastRealtime = 0;
    private float m_fpsAverageTimeLeft = FPS_DISPLAY_INTERVAL;

	public float getAverageFPS()
	{
		return avgFps;
	}

	public float getMinFPS()
	{
		return minFps;
	}

	public float getMaxFPS()
	{
		return maxFps;
	}


	public void update()
	{
		if (totalFrames == 0)
		{			
			m_lastRealtime = Time.realtimeSinceStartup;
			resetAccumulator();
		}
		
		++totalFrames;
		++frames;
		float realTimeNow = Time.realtimeSinceStartup;
		float deltaTime = realTimeNow - m_lastRealtime;
		m_lastRealtime = realTimeNow;		
		
		// Clamping the delta to 1 ms caps any single sample at 1000 FPS and keeps a zero or
		// negative delta from dividing by zero.
		deltaTime = Mathf.Max(deltaTime, 0.001f);
		
		float currentFPS = 1.0f / deltaTime;
		accum += currentFPS;
		minFps = Mathf.Min(minFps, currentFPS);
		maxFps = Mathf.Max(maxFps, currentFPS);
		
		m_fpsAverageTimeLeft -= deltaTime;
		// The interval is counted in frame time, so a frame that takes longer than 0.5 s closes it
		// on that frame.
		if (m_fpsAverageTimeLeft <= 0.0)
		{			
			avgFps =  frames == 0 ? -1 : accum / frames;
			resetAccumulator();
		}
	}
	
	private void resetAccumulator()
	{
        m_fpsAverageTimeLeft = FPS_DISPLAY_INTERVAL;
		accum = 0.0f;
		frames = 0;
		minFps = 1000f;
		maxFps = 0;
	}
}
