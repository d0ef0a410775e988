using Gui;
using static GuiUtils;
using Model;
using UnityEngine;

public class MiniFps
{
	private const float FPS_DISPLAY_INTERVAL = 0.5f;

	private ViewFPS m_viewFPS;

	float m_lastRealtime;
	float m_fpsDisplayTimeLeft = FPS_DISPLAY_INTERVAL;

	public MiniFps()
	{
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
		m_viewFPS = new ViewFPS("GUI/DebugWindow/MiniFPS", SortLayer.TOOLTIP, null);
	}

	public void update()
	{
		// compute real delta time
		float realtime = Time.realtimeSinceStartup;
		// Real time ignores Time.timeScale, so pausing does not stop the refresh.
		float deltaTime = realtime - m_lastRealtime;
		m_lastRealtime = realtime;

		// decrease FPS display timer
		m_fpsDisplayTimeLeft -= deltaTime;
		
		// if it's time to refresh the FPS display...
		if (m_fpsDisplayTimeLeft <= 0.0f)
		{
			// The timer resets even when hidden, so the text changes at most every 0.5 seconds.
			if (m_viewFPS != null)
				if (m_viewFPS.visible)
				{
					// Floored, so 23.9 shows as 23 and is yellow; below 17 is red, below 24
					// yellow, else green.
					int fps = Mathf.FloorToInt((float)GameContext.Get.fps.getAverageFPS());
					string displayText = fps.ToString();
					
					// Update FPS color
					Color fpsColor = Color.white;
					if (fps < 17.0f)
						fpsColor = Color.red;
					else if (fps < 24.0f)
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
