// The engine's stand-in: audio (clips, sources, filters): they hold their values and play nothing.
using System;

namespace UnityEngine
{
	public enum AudioRolloffMode { Logarithmic, Linear, Custom }
	public enum AudioType { UNKNOWN = 0, ACC = 1, AIFF = 2, MOD = 12, MPEG = 13, OGGVORBIS = 14, S3M = 17, WAV = 20, XM = 21 }
	public enum AudioDataLoadState { Unloaded, Loading, Loaded, Failed }
	public enum FFTWindow { Rectangular, Triangle, Hamming, Hanning, Blackman, BlackmanHarris }

	public sealed class AudioClip : Object
	{
		float[] m_Data = new float[0];
		public float length { get { return frequency > 0 && channels > 0 ? (float)samples / frequency : 0f; } }
		public int samples { get; private set; }
		public int channels { get; private set; } = 1;
		public int frequency { get; private set; } = 44100;
		public AudioDataLoadState loadState { get { return AudioDataLoadState.Loaded; } }
		public bool LoadAudioData() { return true; }
		public bool UnloadAudioData() { return true; }
		public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
		{
			return new AudioClip { name = name, samples = lengthSamples, channels = channels, frequency = frequency, m_Data = new float[lengthSamples * channels] };
		}
		public bool GetData(float[] data, int offsetSamples) { Array.Copy(m_Data, Math.Min(offsetSamples * channels, m_Data.Length), data, 0, Math.Min(data.Length, Math.Max(0, m_Data.Length - offsetSamples * channels))); return true; }
		public bool SetData(float[] data, int offsetSamples) { Array.Copy(data, 0, m_Data, offsetSamples * channels, Math.Min(data.Length, m_Data.Length - offsetSamples * channels)); return true; }
	}

	public sealed class AudioSource : Behaviour
	{
		float m_StartedAt = -1f;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public bool bypassEffects { get; set; }
		public bool ignoreListenerPause { get; set; }
		public bool ignoreListenerVolume { get; set; }
		public int priority { get; set; } = 128;
		public float panStereo { get; set; }
		public float spatialBlend { get; set; }
		public float spread { get; set; }
		public float dopplerLevel { get; set; } = 1f;
		public float minDistance { get; set; } = 1f;
		public float maxDistance { get; set; } = 500f;
		public AudioRolloffMode rolloffMode { get; set; }
		// Nothing sounds; a clip counts as playing for its length (or for ever when it loops).
		public bool isPlaying { get { return m_StartedAt >= 0f && (loop || clip != null && Time.time - m_StartedAt < clip.length / Math.Max(0.01f, Math.Abs(pitch))); } }
		public float time { get { return isPlaying ? Time.time - m_StartedAt : 0f; } set { m_StartedAt = Time.time - value; } }
		public int timeSamples { get { return clip != null ? (int)(time * clip.frequency) : 0; } set { if (clip != null) time = (float)value / clip.frequency; } }
		public void Play() { m_StartedAt = Time.time; }
		public void Play(ulong delay) { Play(); }
		public void PlayDelayed(float delay) { m_StartedAt = Time.time + delay; }
		public void PlayScheduled(double time) { Play(); }
		public void PlayOneShot(AudioClip c) { }
		public void PlayOneShot(AudioClip c, float volumeScale) { }
		public void Stop() { m_StartedAt = -1f; }
		public void Pause() { }
		public void UnPause() { }
		public void GetOutputData(float[] samples, int channel) { Array.Clear(samples, 0, samples.Length); }
		public void GetSpectrumData(float[] samples, int channel, FFTWindow window) { Array.Clear(samples, 0, samples.Length); }
		public static void PlayClipAtPoint(AudioClip c, Vector3 position, float volume = 1f) { }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
		public static bool pause { get; set; }
	}
	public sealed class AudioLowPassFilter : Behaviour
	{
		public float cutoffFrequency { get; set; } = 5000f;
		public float lowpassResonanceQ { get; set; } = 1f;
	}
	public sealed class AudioHighPassFilter : Behaviour
	{
		public float cutoffFrequency { get; set; } = 5000f;
		public float highpassResonanceQ { get; set; } = 1f;
	}
	public sealed class AudioReverbZone : Behaviour { }
}
