/*
 * Plays audio clips as game objects and drives their timing, position, pausing and global effects
 * from one lazily created SoundsManager. A caller passes a clip and a SoundConfig to playSound,
 * which instantiates the sound prefab, wraps it in a Sound that applies the config and may play at
 * once, and registers it with SoundsListsController. Each manager update moves parented sounds,
 * replays or expires them, and advances four SoundFade objects, whose values flow back through
 * manager properties into every registered AudioSource. Removal goes through forceStop, which
 * unregisters a sound from the lists before destroying its object.
 */
using UnityEngine;
using System.Collections.Generic;
using Model;

namespace Sounds {
	/// <summary>
	/// Runtime state of one sound; its times use Time.realtimeSinceStartup, so they ignore the
	/// game's time scale.
	/// </summary>
	public class Sound {
		private GameObject soundGameObject;
		private SoundConfig m_config;
		private AudioSource m_source;
		private float m_playOrReplayTime;
		/// <summary>
		/// Once real time passes this, SoundsListsController.update stops the sound unless it is
		/// paused.
		/// </summary>
		private float m_destroyTime;
		private bool m_moving;
		private AudioLowPassFilter m_lowPassFilter;
		private AudioHighPassFilter m_highPassFilter;
		private bool m_missingParent;
		private bool m_paused;

		/// <summary>
		/// The object is registered with ImmortalGameObjects here and unregistered in onRemove,
		/// which forceStop calls before destroying it.
		/// </summary>
		public Sound(GameObject soundGameObject) {
			this.soundGameObject = soundGameObject;
			ImmortalGameObjects.Get.add(soundGameObject);
		}

		public SoundConfig config { get { return m_config; } }
		public AudioSource source { get { return m_source; } }
		public float replayTime { get { return m_playOrReplayTime; } }
		public float destroyTime { get { return m_destroyTime; } }
		public bool moving { get { return m_moving; } }
		public AudioLowPassFilter lowPassFilter { get { return m_lowPassFilter; } }
		public AudioHighPassFilter highPassFilter { get { return m_highPassFilter; } }
		public bool missingParent { get { return m_missingParent; } }
		public bool paused { get { return m_paused; } }

		/// <summary>
		/// Ducking in processClipPlayedNowEffects subtracts from this captured value, not the
		/// current volume, so repeated ducks do not accumulate.
		/// </summary>
		public float startConfigVolume { get; private set; }

		/// <summary>
		/// The setter also rewrites config.volume, then sets source volume to base × game settings
		/// volume × manager volume, using 1 for the last factor when volume effects are ignored;
		/// e.g. 0.85 × 1 × 0.5 = 0.425.
		/// </summary>
		public float baseVolume {
			get {
				return config.volume;
			}
			set {
				config.volume = value;
				if (source != null) {
					source.volume = config.volume * SoundsManager.Get.gameSettingsVolume
										 * (config.ignoreVolumeEffects ? 1 : SoundsManager.Get.volume);
				}
			}
		}

		public float basePitch {
			get {
				return config.pitch;
			}
			set {
				config.pitch = value;
				if (source != null) {
					source.pitch = config.pitch * (config.ignorePitchEffects ? 1 : SoundsManager.Get.pitch);
				}
			}
		}

		/// <summary>
		/// The prefab must carry an AudioSource and both pass filters, since they are used without
		/// null checks. The config object is kept and changed later (lifeTime, count, volume), so a
		/// config passed to two sounds would carry both sounds' changes.
		/// </summary>
		public void Configure(AudioClip clip, SoundConfig config) {
			soundGameObject.name = "sound_" + clip.name + ((config.parent != null) ? " (moving)" : string.Empty);
			soundGameObject.tag = config.tag;
			startConfigVolume = config.volume;

			var source = soundGameObject.GetComponent<AudioSource>();
			source.clip = clip;
			source.volume = config.volume * SoundsManager.Get.gameSettingsVolume
									* (config.ignoreVolumeEffects ? 1 : SoundsManager.Get.volume);
			source.pitch = config.pitch * (config.ignorePitchEffects ? 1 : SoundsManager.Get.pitch);
			source.loop = config.loop;
			source.rolloffMode = config.rolloffMode;
			source.minDistance = config.minDistance;
			source.maxDistance = config.maxDistance;
			source.panStereo = config.pan;
			source.spatialBlend = config.spatialBlend;



			if (config.position != null) {
				soundGameObject.transform.position = config.position.Value;
			} else {
				soundGameObject.transform.position = new Vector3();
			}

			// A looping sound with lifetime 0 would otherwise expire after one clip length;
			// infinity keeps it until forceStop or a clear call.
			if (config.loop && config.lifeTime == 0) {
				config.lifeTime = Mathf.Infinity;
			}

			// Must be set before updateMovement and PlayAndSetNextDelay below, which both read
			// m_config through config.
			m_config = config;
			m_source = soundGameObject.GetComponent<AudioSource>();
			// Clip length in real seconds at the config pitch; the manager pitch multiplier is not
			// included.
			var duration = source.clip.length / config.pitch;
			m_playOrReplayTime = float.PositiveInfinity;
			// Expiry covers lifetime, first delay plus one play, and count - 1 further gaps and
			// plays. Example: 2 s clip, pitch 1, count 3, delayBeforeFirst 1, delayAfterEvery 0.5,
			// lifeTime 0 gives now + 3 + 2 × 2.5 = now + 8, when the third play (started at now +
			// 6) ends.
			m_destroyTime =
				Time.realtimeSinceStartup +
				config.lifeTime +
				(config.delayBeforeFirst + duration) +
				(config.delayAfterEvery + duration) * (config.count - 1);
			m_moving = (config.parent != null) ? true : false;
			m_lowPassFilter = soundGameObject.GetComponent<AudioLowPassFilter>();
			m_highPassFilter = soundGameObject.GetComponent<AudioHighPassFilter>();
			m_paused = false;
			m_missingParent = false;

			if (!config.ignoreFilterEffects) {
				m_lowPassFilter.enabled = true;
				m_lowPassFilter.cutoffFrequency = SoundsManager.Get.lowPassFilterCutoff;
				m_highPassFilter.enabled = true;
				m_highPassFilter.cutoffFrequency = SoundsManager.Get.highPassFilterCutoff;
			} else {
				m_lowPassFilter.enabled = false;
				m_highPassFilter.enabled = false;
			}

			updateMovement();

			// A zero or negative first delay plays during Configure, before playSound adds the
			// sound to the list controller.
			if (config.delayBeforeFirst <= 0) {
				PlayAndSetNextDelay();
			} else {
				m_playOrReplayTime = Time.realtimeSinceStartup + config.delayBeforeFirst;
			}

			if (config.destroyWhenNullParent && config.parent == null) {
				Log.Warning("Sound: you set destroyWhenNullParent, but didn't set parent. Did you forget to set the parent?");
			}
		}

		public void updatePlayOrReplay() {
			if (!m_paused && Time.realtimeSinceStartup > m_playOrReplayTime) {
				PlayAndSetNextDelay();
			}
		}

		private void PlayAndSetNextDelay() {
			// If this clip was already played since the last list update, this sound gets no plays
			// and an expiry of now, so a later list update stops it once real time passes that
			// instant.
			if (config.destroyIfPlayedDuringSameFrame && SoundsManager.Get.wasClipPlayedThisFrame(m_source.clip)) {
				m_destroyTime = Time.realtimeSinceStartup;
				m_config.count = 0;
				return;
			}
			PlayNow();

			// PlayNow has already decremented count, so count 1 plays once and leaves the next
			// play time at infinity.
			if (m_config.count > 0) {
				// The gap uses the clip length divided by config.pitch, as destroyTime does, and is
				// measured from this play's start.
				m_playOrReplayTime = Time.realtimeSinceStartup + m_source.clip.length / m_config.pitch + m_config.delayAfterEvery;
			} else {
				m_playOrReplayTime = float.PositiveInfinity;
			}
		}

		private void PlayNow() {
			m_source.GetComponent<AudioSource>().Play();
			config.count--;
			SoundsManager.Get.processClipPlayedNowEffects(m_source.clip, this);
		}

		/// <summary>
		/// A destroyed Unity parent compares equal to null and takes the second branch; without
		/// destroyWhenNullParent the sound just stays where it last was.
		/// </summary>
		public void updateMovement() {
			if (m_moving) {
				if (m_config.parent != null) {
					m_source.transform.position = m_config.parent.position;
				} else if (config.destroyWhenNullParent) {
					m_missingParent = true;
				}
			}
		}

		/// <summary>
		/// Returns true for every pausable sound, playing or not, so each one gets its timers
		/// shifted on unpause; every pausable one is marked paused.
		/// </summary>
		public bool processPause() {
			if (config.pausable) {
				if (m_source.isPlaying) {
					m_source.Pause();
				}
				m_paused = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Shifting both timers by the pause length keeps delays and lifetime counted in unpaused
		/// time; infinite times stay infinite. Returns true for every pausable sound, marked paused
		/// or not.
		/// </summary>
		public bool processUnpause(float pauseDuration) {
			if (config.pausable) {
				m_playOrReplayTime += pauseDuration;
				m_destroyTime += pauseDuration;
				if (m_paused) {
					m_source.UnPause();
					m_paused = false;
				}
				return true;
			}
			return false;
		}

		public void onRemove() {
			if (source != null) {
				ImmortalGameObjects.Get.remove(source.gameObject);
			}
		}
	}

	public class SoundConfig {
		public SoundConfig() {
			volume = 1f;
			pitch = 1f;
			minDistance = 1f;
			maxDistance = 500f;
			pan = 0f;
			spatialBlend = 0;
			rolloffMode = AudioRolloffMode.Logarithmic;
			parent = null;
			tag = "Untagged";
			loop = false;
			lifeTime = 0f;
			destroyOnLeaveLocation = true;
			destroyWhenNullParent = false;
			destroyIfDuplicated = false;
			destroyIfPlayedDuringSameFrame = false;
			count = 1;
			delayBeforeFirst = 0f;
			delayAfterEvery = 0f;
			pausable = false;
			ignoreVolumeEffects = false;
			ignorePitchEffects = false;
			ignoreFilterEffects = false;
			volumeDownIfAnotherPlayed = false;
			volumeDownIfAnotherPlayedValue = 0.15f;
		}

		public float volume { get; set; }
		public float pitch { get; set; }
		public float minDistance { get; set; }
		public float maxDistance { get; set; }
		public float pan { get; set; }
		public float spatialBlend { get; set; }
		public AudioRolloffMode rolloffMode { get; set; }
		public Transform parent { get; set; }
		public Vector3? position;
		public string tag { get; set; }
		public bool loop { get; set; }
		public float lifeTime { get; set; }
		public bool destroyOnLeaveLocation { get; set; }
		public bool destroyWhenNullParent { get; set; }
		public bool destroyIfDuplicated { get; set; }
		public bool destroyIfPlayedDuringSameFrame { get; set; }
		public uint count { get; set; }
		public float delayBeforeFirst { get; set; }
		public float delayAfterEvery { get; set; }
		public bool pausable { get; set; }
		public bool ignoreVolumeEffects { get; set; }
		public bool ignorePitchEffects { get; set; }
		public bool ignoreFilterEffects { get; set; }
		public bool volumeDownIfAnotherPlayed { get; set; }
		public float volumeDownIfAnotherPlayedValue { get; set; }
	}

	class SoundConstants {
		// Fade on/off values
		internal const float VOLUME_HIGH = 1.0f;
		internal const float VOLUME_MEDIUM = 0.3f;
		internal const float VOLUME_LOW = 0f;
		internal const float VOLUME_FADEINOUT_TIME = 1.0f;
		internal const float LOWPASSFILTER_HIGH = 22000f;
		internal const float LOWPASSFILTER_LOW = 2500;
		internal const float LOWPASSFILTER_FADEIN_TIME = 7f;
		internal const float LOWPASSFILTER_FADEOUT_TIME = 0.5f;

		// Music fade
		internal const float MUSIC_VOLUME_HIGH = 0.15f;
		internal const float MUSIC_VOLUME_LOW = 0f;
		internal const float MUSIC_VOLUME_FADEOUT_TIME = 4f;
		internal const float MUSIC_VOLUME_FADEOUT_DELAY = 0.0f;
		internal const float MUSIC_VOLUME_FADEIN_TIME = 2.5f;
		internal const float MUSIC_VOLUME_FADEIN_DELAY = 2f;

		// Music
		internal const string MUSIC_FILENAME = "Sounds/main_theme";
	}

	/// <summary>
	/// Interpolates one value in real time from a start to an end value and hands each new value to
	/// updateValue, which each subclass routes into a SoundsManager property that pushes it to the
	/// sounds. A fade counts as running while the current value differs from the end value, so a
	/// fresh instance (both zero) is idle.
	/// </summary>
	public abstract class SoundFade {
		public delegate void OnFadeDone();

		// current value being lerp'ed
		protected float m_currentValue;

		// init
		private float m_startTime;
		private float m_duration;
		private float m_startValue;
		private float m_endValue;
		private OnFadeDone m_onFadeDone;

		protected abstract void updateValue();

		public void start(float from, float to, float duration, OnFadeDone onFadeDone = null) {
			// Special case for "fade" that is already operating
			if (fadeOn() && to == m_endValue) {
				// A call targeting the end value of a running fade keeps its start time, duration
				// and callback and only re-pushes the current value.
				updateValue();
				return;
			}

			// Other cases
			m_startTime = Time.realtimeSinceStartup;
			// The current value jumps to from, so restarting toward a different target does not
			// continue from the previous fade's value.
			m_startValue = m_currentValue = from;
			m_endValue = to;
			m_duration = duration;
			m_onFadeDone = onFadeDone;

			// Start fade
			updateValue();
		}

		/// <summary>
		/// Snaps the stored value to the end without calling updateValue or the callback, so the
		/// manager keeps the last value update pushed.
		/// </summary>
		public void stop() {
			m_currentValue = m_endValue;
		}

		public void update() {
			if (fadeOn()) {
				// Mathf.Lerp clamps its fraction to 0..1; e.g. from 1 to 0 over 2 s, 0.5 s in
				// gives 0.75, and after 2 s it holds at the end value.
				m_currentValue = Mathf.Lerp(m_startValue, m_endValue, (Time.realtimeSinceStartup - m_startTime)/m_duration);
				updateValue();
				// The callback runs on the first update where the value reaches the end; later
				// updates skip because the fade is no longer on.
				if (!fadeOn() && m_onFadeDone != null) {
					m_onFadeDone();
				}
			}
		}

		public bool fadeOn() {
			return m_currentValue != m_endValue;
		}
	}

	public class VolumeFade : SoundFade {
		protected override void updateValue() {
			SoundsManager.Get.volume = m_currentValue;
		}
	}

	public class PitchFade : SoundFade {
		protected override void updateValue() {
			SoundsManager.Get.pitch = m_currentValue;
		}
	}

	public class LowPassFilterFade : SoundFade {
		protected override void updateValue() {
			SoundsManager.Get.lowPassFilterCutoff = m_currentValue;
		}
	}

	public class HighPassFilterFade : SoundFade {
		protected override void updateValue() {
			SoundsManager.Get.highPassFilterCutoff = m_currentValue;
		}
	}

	/// <summary>
	/// Holds all registered sounds, those following a parent, those collected at pause, and the
	/// clips played since the last update, and applies global effect values to every registered
	/// source.
	/// </summary>
	class SoundsListsController {
		private SoundsManager m_manager;
		private List<Sound> m_sounds;
		private List<Sound> m_movingSounds;
		private List<Sound> m_pausedSounds;
		/// <summary>
		/// Cleared at the start of update, so it holds clips played from one update to the next,
		/// including playSound calls made between updates.
		/// </summary>
		private Stack<AudioClip> m_clipsPlayedThisFrame;

		public SoundsListsController(SoundsManager manager) {
			m_manager = manager;
			m_sounds = new List<Sound>();
			m_movingSounds = new List<Sound>();
			m_pausedSounds = new List<Sound>();
			m_clipsPlayedThisFrame = new Stack<AudioClip>();
		}

		public void update() {
			// Moving sounds are positioned before the replay and expiry pass, so a lost parent
			// sets missingParent in time for the check below.
			m_clipsPlayedThisFrame.Clear();

			foreach (var sound in m_movingSounds) {
				sound.updateMovement();
			}

			// forceStop calls remove, which takes the sound out of m_sounds and shifts the next
			// one into index i, so i advances only when the sound stays.
			for (var i = 0; i < m_sounds.Count; /* nothing, handled below */ ) {
				var sound = m_sounds[i];
				sound.updatePlayOrReplay();

				// Paused sounds never expire here; their destroy time is shifted on unpause
				// instead.
				if (Time.realtimeSinceStartup > sound.destroyTime && !sound.paused) {
					m_manager.forceStop(sound);
				} else if (sound.missingParent) {
					m_manager.forceStop(sound);
				} else {
					++i;
				}
			}
		}

		internal void add(Sound s) {
			m_sounds.Add(s);
			if (s.moving) {
				m_movingSounds.Add(s);
			}
		}

		internal void remove(Sound s) {
			// Remove sound from active lists.
			if (s.moving) {
				m_movingSounds.Remove(s);
			}
			// Only sounds marked paused leave the paused list here; every pausable sound is
			// marked while paused.
			if (s.paused) {
				m_pausedSounds.Remove(s);
			}
			m_sounds.Remove(s);
		}

		internal void clearPausableSounds() {
			for (var i = 0; i < m_sounds.Count; /* handled in loop */) {
				var sound = m_sounds[i];
				if (sound.config.pausable) {
					m_manager.forceStop(sound);
				} else {
					++i;
				}
			}
		}

		internal void clearMovingSounds() {
			// Reads index 0 each time because forceStop removes that sound from this list; the
			// loop ends when the list is empty.
			while(m_movingSounds.Count > 0) {
				m_manager.forceStop(m_movingSounds[0]);
			} 
		}

		/// <summary>
		/// Pausable and moving sounds are stopped even when destroyOnLeaveLocation is false; the
		/// rest go only when that flag is set.
		/// </summary>
		internal void clearAllOnLeaveLocation() {
		    clearPausableSounds();
			clearMovingSounds();

			for (var i = 0; i < m_sounds.Count; /* handled in loop */) {
				if (m_sounds[i].config.destroyOnLeaveLocation) {
					m_manager.forceStop(m_sounds[i]);
				} else {
					++i;
				}
			}
		}

		internal void clearAll() {
		    clearPausableSounds();
			clearMovingSounds();
		    while (m_sounds.Count > 0) {
		        m_manager.forceStop(m_sounds[0]);
		    }
		}

		/// <summary>
		/// Ducks every other registered sound of the same clip that opted in, to its start volume
		/// minus the configured amount; e.g. start 1 and the default 0.15 give 0.85 however often
		/// the clip replays.
		/// </summary>
		internal void processClipPlayedNowEffects(AudioClip clip, Sound origin) {
			m_clipsPlayedThisFrame.Push(clip);
			foreach (var sound in m_sounds) {
				if (sound.config.volumeDownIfAnotherPlayed &&  sound.source != null
					&& sound.source.clip == clip && sound != origin) {
					sound.baseVolume = sound.startConfigVolume - sound.config.volumeDownIfAnotherPlayedValue;
				}
			}
		}

		/// <summary>
		/// Every pausable sound is marked paused and collected, whether or not its source was
		/// playing.
		/// </summary>
		internal void processPause() {
			foreach (var sound in m_sounds) {
				if (sound.processPause()) {
					m_pausedSounds.Add(sound);
				}
			}
		}

		internal void processUnpause(float pauseDuration) {
			foreach (var sound in m_pausedSounds) {
				sound.processUnpause(pauseDuration);
			}
			m_pausedSounds.Clear();
		}

		/// <summary>
		/// A sound counts only while its AudioSource reports isPlaying, so one waiting for its
		/// first delay or between repeats does not.
		/// </summary>
		internal bool isClipBeingPlayed(AudioClip clip) {
			foreach (var sound in m_sounds) {
				if (clip == sound.source.clip && sound.source.isPlaying)
					return true;
			}
			return false;
		}

		internal bool wasClipPlayedThisFrame(AudioClip clip) {
			return m_clipsPlayedThisFrame.Contains(clip);
		}

		internal float lowPassFilterCutoff {
			set {
				foreach (var sound in m_sounds) {
					if (!sound.config.ignoreFilterEffects) {
						sound.lowPassFilter.cutoffFrequency = value;
					}
				}
			}
		}

		internal float highPassFilterCutoff {
			set {
				foreach (var sound in m_sounds) {
					if (!sound.config.ignoreFilterEffects) {
						sound.highPassFilter.cutoffFrequency = value;
					}
				}
			}
		}

		/// <summary>
		/// Recomputes every source volume from its config volume and the game settings volume,
		/// applying value only to sounds that do not ignore volume effects.
		/// </summary>
		internal float volume {
			set {
				foreach (var sound in m_sounds) {
					sound.source.volume = sound.config.volume * SoundsManager.Get.gameSettingsVolume
									* (sound.config.ignoreVolumeEffects ? 1 : value);
				}
			}
		}

		internal float pitch {
			set {
				foreach (var sound in m_sounds) {
					if (!sound.config.ignorePitchEffects) {
						sound.source.pitch = sound.config.pitch * value;
					}
				}
			}
		}
	}

	/// <summary>
	/// Lazily created singleton owning the sound prefab, the common parent transform, the list
	/// controller, music and the four fades; the effect values it stores are the ones
	/// Sound.Configure reads for new sounds.
	/// </summary>
	public class SoundsManager {
		static SoundsManager m_singleton;

		GameObject m_soundPrefab;
		Transform m_soundsParent;

		SoundsListsController m_soundsListsController;
		MusicController m_musicController;

		uint m_soundCounter;

		GUIClips m_guiClips;

		// Fading effects
		internal VolumeFade volumeFade;
		internal PitchFade pitchFade;
		internal LowPassFilterFade lowPassFilterFade;
		internal HighPassFilterFade highPassFilterFade;
		internal bool readyForStereo;

		// Game set volume
		float m_gameSettingsVolume = 1;

		// Customer set volume (via options menus, etc)
		float m_volume = 1;
		float m_pitch = 1;
		float m_lowPassFilterCutoff = SoundConstants.LOWPASSFILTER_HIGH;
		float m_highPassFilterCutoff;

		SoundsManager() {
			m_soundPrefab = Utils.ResourcesLoad<GameObject>("Sounds/soundPrefab", false);
			m_soundsParent = new GameObject("Sounds Parent").transform;
			ImmortalGameObjects.Get.add(m_soundsParent.gameObject);
			m_soundsListsController = new SoundsListsController(this);
			m_musicController = new MusicController();

			m_guiClips = new GUIClips();

			volumeFade = new VolumeFade();
			pitchFade = new PitchFade();
			lowPassFilterFade = new LowPassFilterFade();
			highPassFilterFade = new HighPassFilterFade();

			// Especific sound events
			new GameEventSounds(this);

			Log.Info("SoundsManager: initialize()", Log.ECategory.SOUND);
		}

		// singleton
		public static SoundsManager Get {
			get {
				if (m_singleton == null) {
					m_singleton = new SoundsManager();
				}
				return m_singleton;
			}
		}

		/// <summary>
		/// Per call: music first, then sound replays and expiry, then the fades, whose new values
		/// reach sources through the properties below.
		/// </summary>
		public void update() {
			if (m_musicController != null) {
				m_musicController.update();
			}
			m_soundsListsController.update();

			volumeFade.update();
			pitchFade.update();
			lowPassFilterFade.update();
			highPassFilterFade.update();
		}

		public Sound playGUISound(GUISound guiSound, SoundConfig config = null) {
			if (config == null) {
				config = new SoundConfig {
					destroyOnLeaveLocation = false,
					ignoreFilterEffects = true,
					ignoreVolumeEffects = true,
					ignorePitchEffects = true,
					volume = .8f
				};
			}
			return this.playSound(m_guiClips.getClip(guiSound), config);
		}

		/// <summary>
		/// Returns null for a null clip or a duplicate blocked by destroyIfDuplicated, so callers
		/// must check the result.
		/// </summary>
		public Sound playSound(AudioClip clip, SoundConfig config = null) {
			if (clip == null) {
				Log.Warning("SoundsManager tried to play null clip!");
				return null;
			}

			if (config == null) {
				config = new SoundConfig();
			}

			if (config.destroyIfDuplicated && isClipBeingPlayed(clip)) {
				return null;
			}

			// Creating game object and adding sound clip, etc
			var soundGO = Object.Instantiate(m_soundPrefab);
			// adding game objecto to parent
			if (m_soundsParent != null) {
				soundGO.transform.parent = m_soundsParent;
			}

			var sound = new Sound(soundGO);
			// Configure runs before add, so a sound with no first delay has already played and
			// been recorded for this frame when it is registered.
			sound.Configure(clip, config);
			m_soundsListsController.add(sound);

			m_soundCounter++;

			Log.Info("Sound played, name: " + clip.name + " volume: " + sound.source.volume + " duration: "
			         + (float.IsInfinity(sound.destroyTime)
				            ? "infinity"
				            : Mathf.RoundToInt(sound.destroyTime - Time.realtimeSinceStartup).ToString()) + 
					 " ignoreFilters: " + config.ignoreFilterEffects, Log.ECategory.SOUND);

			return sound;
		}

		/// <summary>
		/// Unregisters the object as immortal, drops the sound from the lists, then destroys its
		/// game object; a null sound is ignored.
		/// </summary>
		public void forceStop(Sound sound) {
			if (sound == null) { return; }

			sound.onRemove();
			m_soundsListsController.remove(sound);

			// Find sound game object and remove if it still exists
			if (sound.source != null && sound.source.gameObject != null) {
				GameObject.Destroy(sound.source.gameObject);
			}

			if (sound.source != null) {
				Log.Info("Sound removed, name: " + sound.source.name, Log.ECategory.SOUND);
			}
		}

		internal void processClipPlayedNowEffects(AudioClip clip, Sound origin) {
			m_soundsListsController.processClipPlayedNowEffects(clip, origin);
		}

		public void playMusic() {
			if (ModelSettings.get.getBool("abMainThemeMusicOn", true)) {
				m_musicController.play();
			}
		}

		public void pauseMusic() {
			if (ModelSettings.get.getBool("abMainThemeMusicOn", true)) {
				m_musicController.pause();
			}
		}

		public void unpauseMusic() {
			if (ModelSettings.get.getBool("abMainThemeMusicOn", true)) {
				m_musicController.unpause();
			}
		}

		internal void clearAllOnLeaveLocation() {
			m_soundsListsController.clearAllOnLeaveLocation();
		}

		internal void clearAll() {
			m_soundsListsController.clearAll();
		}

		internal void processPause() {
			m_soundsListsController.processPause();
		}

		internal void processUnpause(float pauseDuration) {
			m_soundsListsController.processUnpause(pauseDuration);
		}

		public bool isClipBeingPlayed(AudioClip clip) {
			return m_soundsListsController.isClipBeingPlayed(clip);
		}

		public bool wasClipPlayedThisFrame(AudioClip clip) {
			return m_soundsListsController.wasClipPlayedThisFrame(clip);
		}

		/// <summary>
		/// Stores the cutoff for sounds created later and pushes it to every current sound that
		/// does not ignore filter effects.
		/// </summary>
		public float lowPassFilterCutoff {
			get { return m_lowPassFilterCutoff; }
			set {
				m_lowPassFilterCutoff = value;
				m_soundsListsController.lowPassFilterCutoff = m_lowPassFilterCutoff;
			}
		}

		public float highPassFilterCutoff {
			get { return m_highPassFilterCutoff; }
			set {
				m_highPassFilterCutoff = value;
				m_soundsListsController.highPassFilterCutoff = m_highPassFilterCutoff;
			}
		}

		/// <summary>
		/// The setter only pushes to the sounds when the value changes; each sound multiplies the
		/// pushed volume by this setting.
		/// </summary>
		public float gameSettingsVolume {
			get { return m_gameSettingsVolume; }
			set {
				// The field is assigned before the push because the list controller reads
				// gameSettingsVolume back through Get.
				if (m_gameSettingsVolume != value) {
					m_gameSettingsVolume = value;
					m_soundsListsController.volume = m_volume;
				}
			}
		}

		public float volume {
			get { return m_volume; }
			set {
				if (m_volume != value) {
					m_volume = value;
					m_soundsListsController.volume = m_volume;
				}
			}
		}

		public float pitch {
			get { return m_pitch; }
			set {
				if (m_pitch != value) {
					m_pitch = value;
					m_soundsListsController.pitch = m_pitch;
				}
			}
		}

		public bool musicActive {
			get { return m_musicController.active; }
			set { m_musicController.active = value; }
		}
	}
}
