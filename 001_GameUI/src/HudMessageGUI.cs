/*
 * Fades a single flashed message out of the game HUD over 1.5 seconds of real time. Flash stores
 * the text and start time, and each Update turns the elapsed time into an alpha. The HUD is
 * written only when the text or alpha changes.
 */
using UGUI;
using UnityEngine;

public class HudMessageGUI : ITopUI
{
	public const float MESSAGE_DURATION = 1.5f;

	private static HudMessageGUI m_singleton;

	public static HudMessageGUI Get { get { return m_singleton; } } 

    /// <summary>
    /// Starting at -3 makes the elapsed time exceed MESSAGE_DURATION from the first Update, so
    /// nothing shows before Flash.
    /// </summary>
    private float startTime			= -3;
    private string text				= string.Empty;
    
	float m_establishedAlpha		= -1f;
	string m_establishedText		= string.Empty;

    public HudMessageGUI()
    {
		m_singleton = this;
    }

    public void Update()
    {
        // realtimeSinceStartup ignores time scale, so the fade runs at the same speed when the
        // game is paused.
        float time = Time.realtimeSinceStartup - startTime;

        refreshHUDMessage(text, calculateAlpha(time));
    }

	float calculateAlpha(float lifeSpan)
	{
		if (lifeSpan > MESSAGE_DURATION)
		{
			return 0;
		}
		
		// Quadratic fade: after 0.75 seconds t is 0.5 and alpha is 0.75; after 1.5 seconds alpha
		// reaches 0.
		float t = lifeSpan/MESSAGE_DURATION;
		
		return 1f - t*t;
	}

    public void Flash(string s)
    {
        text = s;
        startTime = Time.realtimeSinceStartup;
    }

	private void refreshHUDMessage(string text, float alpha)
	{
		if (m_establishedAlpha == alpha && m_establishedText == text)
		{
			return; // no changes - do nothing
		}

		// The established values are recorded only after a write to an existing HUD, so the change
		// is retried on each Update until the HUD exists.
		if (Gui.ViewGameHud.instance != null)
		{
			Gui.ViewGameHud.instance.connector.hudMessage.text = text;
			Gui.ViewGameHud.instance.connector.hudMessageCanvasGroup.alpha = alpha;

			m_establishedText = text;
        	m_establishedAlpha = alpha;
		}
	}

    float fadeOutAlpha(float lifeTime, float fadeStartTime, float fadeLength)
    {
		if (fadeLength <= 0)
		{
			return 0;
		}

		if (lifeTime > fadeStartTime)
		{
			return 1;
		}

		float t = (lifeTime-fadeStartTime)/fadeLength;

		return 1-t*t;
    }
}
