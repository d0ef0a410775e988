// The engine's stand-in: audio (clips, sources, filters): they hold their values and play nothing.
namespace UnityEngine
{
	public enum AudioRolloffMode { Logarithmic, Linear, Custom }

	public sealed class AudioClip : Object
	{
		public float length { get; internal set; }
	}

	public sealed class AudioSource : Behaviour
	{
		float m_StartedAt = -1f, m_PausedAfter = -1f;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool ignoreListenerVolume { get; set; }
		public float panStereo { get; set; }
		public float spatialBlend { get; set; }
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public AudioRolloffMode rolloffMode { get; set; }
		// Nothing sounds; a clip counts as playing for its length (for ever when it loops) until stopped or paused; UnPause goes on from where it paused.
		public bool isPlaying { get { return m_StartedAt >= 0f && (loop || clip != null && Time.time - m_StartedAt < clip.length / System.Math.Max(0.01f, System.Math.Abs(pitch))); } }
		public void Play() { m_StartedAt = Time.time; m_PausedAfter = -1f; }
		public void Stop() { m_StartedAt = -1f; m_PausedAfter = -1f; }
		public void Pause() { m_PausedAfter = isPlaying ? Time.time - m_StartedAt : -1f; m_StartedAt = -1f; }
		public void UnPause() { if (m_PausedAfter >= 0f) m_StartedAt = Time.time - m_PausedAfter; m_PausedAfter = -1f; }
	}

	public sealed class AudioLowPassFilter : Behaviour { public float cutoffFrequency { get; set; } = 5000f; }
	public sealed class AudioHighPassFilter : Behaviour { public float cutoffFrequency { get; set; } = 5000f; }
}
