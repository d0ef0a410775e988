using SimpleGraphics;
using System;
using System.Linq;
using UGUI;
using UnityEngine;

// A simple helper to play animations over textures
public class AnimatedTexture
{
	private IconData[] m_frames;
	private uint m_framesCount;
	private float m_framesPerSecond;
	private float m_startTime;

	public bool Loop;

	/// <summary>
	/// pathFormat receives 1-based frame numbers: "anim_{0}" with 3 frames loads anim_1, anim_2 and
	/// anim_3. A framesCount of 0 makes Last and CurrentFrame throw.
	/// </summary>
	public AnimatedTexture(string pathFormat, uint framesCount, float framesPerSecond)
	{
		m_framesCount = framesCount;
		m_framesPerSecond = framesPerSecond;

		m_frames = new IconData[framesCount];
		for (uint i = 0; i < framesCount; i++)
		{
			m_frames[i] = UGUI_Manager.layout_manager.m_textures_manager.get(string.Format(pathFormat, i + 1));
		}
	}

    // The last texture, this is useful to start the animation using the correct size
	public IconData Last
	{
		get { return m_frames[m_framesCount - 1]; }
	}

	public void Start()
	{
		m_startTime = Time.realtimeSinceStartup;
	}

	public IconData CurrentFrame
	{
		get
		{
			// Play the animation at the specified framerate
			long index = Mathf.RoundToInt((Time.realtimeSinceStartup - m_startTime) * m_framesPerSecond);

			// Loop it always if required
			if (Loop)
			{
				index = index % m_framesCount;
			}
			else
			{
                // When the animation is over, the last texture is returned
                index = Math.Min(index, m_framesCount - 1);
			}

			return m_frames[index];
		}
	}

	public bool Finished
	{
        // This is never true while looping. Otherwise it becomes true after framesCount / fps
        // seconds, e.g. 12 frames at 24 fps gives 0.5 s.
        get { return !Loop && (Time.realtimeSinceStartup - m_startTime) > (m_framesCount / m_framesPerSecond); }
	}
}
