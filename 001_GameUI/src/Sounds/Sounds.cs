/*
 * Sound support classes used by SoundsManager. GUIClips loads one clip per GUISound value at
 * construction and looks them up later. GameEventSounds subscribes to local game events and sends
 * each one to a handler chosen by event type. The handlers drive the manager's volume and low-pass
 * filter fades, GUI one-shots and tracked looping sounds, and the m_aiming and m_heartbeat flags
 * together decide whether the filter stays low. MusicController owns a separate looping main-theme
 * source whose volume fades between targets on real time, with an on/off multiplier for muting.
 */
using System.Collections.Generic;
using UnityEngine;
using Model;

namespace Sounds {
	internal class GUIClips {
		Dictionary<GUISound, AudioClip> clips;
		public GUIClips() {
			clips = new Dictionary<GUISound, AudioClip>();
			// Each enum name maps to a lowercase resource path; for example, BUTTON_DOWN loads
			// Sounds/button_down.
			foreach (var e in System.Enum.GetValues(typeof(GUISound))) {
				loadClip((GUISound)e, "Sounds/" + e.ToString().ToLower());
			}

		}

		private void loadClip(GUISound guiSound, string filename) {
			AudioClip clip = Utils.ResourcesLoad<AudioClip>(filename, true);
			// A missing clip is logged and left out of the dictionary, so getClip later warns and
			// returns null for that value.
			if (clip == null) {
				Log.Warning("GUISounds: tried to load nonexisting clip, filename: " + filename);
				return;
			}

			clips.Add(guiSound, clip);
		}

		public AudioClip getClip(GUISound guiSound) {
			AudioClip clip = null;
			if (!clips.TryGetValue(guiSound, out clip)) {
				Log.Warning("GUISounds: tried to get nonexisting sound, name: " + guiSound);
			}
			return clip;
		}
	}

	//listens to all events that require special processing throughout this module and its submodules
	//created from SoundsManager class
	internal class GameEventSounds {

		/// <summary>
		/// Maps an event type to its handler and is filled once in the constructor.
		/// </summary>
		Dictionary<System.Type, LocalGameEvents.OnGameEvent> m_eventProcessingDelegates = new Dictionary<System.Type, LocalGameEvents.OnGameEvent>();
		SoundsManager m_manager;
		/// <summary>
		/// Real time at which the last pause began, used by onUnfreeze to measure the pause.
		/// </summary>
		float m_lastPauseTime;
		Sound m_aimingBreathSound;
		Sound m_heartbeatSound;
		Sound m_heartbeatBreathSound;
		Sound m_freehuntTaskBGSound;
		/// <summary>
		/// Aiming (a narrowed field of view) and the slow-time heartbeat each want the low-pass
		/// filter down. Each handler clears only its own flag and raises the filter only when the
		/// other flag is clear.
		/// </summary>
		bool m_aiming;
		bool m_heartbeat;

		internal GameEventSounds(SoundsManager manager) {
			m_manager = manager;
			GameContext.Get.localGameEvents.addListener(onGameEvent);
			m_eventProcessingDelegates.Add(typeof(GameEvent_EnterLocation), onEnterLocation);
			m_eventProcessingDelegates.Add(typeof(SoundEvent_LocationInstantiated), onLocationInstantiated);
			m_eventProcessingDelegates.Add(typeof(GameEvent_GamePaused), onFreeze);
			m_eventProcessingDelegates.Add(typeof(GameEvent_GameUnpaused), onUnfreeze);
			m_eventProcessingDelegates.Add(typeof(GameEvent_LeaveLocation), onLeaveLocation);
			m_eventProcessingDelegates.Add(typeof(GameEvent_FieldOfViewChanged), onFOVChanged);
			m_eventProcessingDelegates.Add(typeof(SoundEvent_DisplayedQuestSucceedInvasiveNotification), onQuestSucceedWindow);
			m_eventProcessingDelegates.Add(typeof(SoundEvent_DisplayedQuestFailedInvasiveNotification), onQuestFailedWindow);
			m_eventProcessingDelegates.Add(typeof(SoundEvent_DisplayedHuntTimeExpiredInvasiveNotification), onHuntExpiredWindow);
			m_eventProcessingDelegates.Add(typeof(GameEvent_DisplayedInvasiveNotificationLevelUp), onLevelUp);
			m_eventProcessingDelegates.Add(typeof(GameEvent_DisplayedInvasiveNotificationRewards), onRewards);
			m_eventProcessingDelegates.Add(typeof(SoundEvent_DisplayedBuyEnergyInvasiveNotification), onBuyEnergy);
			m_eventProcessingDelegates.Add(typeof(GameEvent_VolumeSettingChanged), onVolumeChanged);
			m_eventProcessingDelegates.Add(typeof(GameEvent_ViewTimeProgressAlmostExpired), onTimeAlmostExpired);
			m_eventProcessingDelegates.Add(typeof(SoundEvent_DisplayedFreehuntTaskStart), onFreehuntTaskStart);
			m_eventProcessingDelegates.Add(typeof(SoundEvent_DisplayedFreehuntTaskSucceed), onFreehuntTaskSucceed);
			m_eventProcessingDelegates.Add(typeof(SoundEvent_DisplayedFreehuntTaskFailed), onFreehuntTaskFailed);
			m_eventProcessingDelegates.Add(typeof(SoundEvent_BuffStarted), onBuffStarted);
			m_eventProcessingDelegates.Add(typeof(SoundEvent_BuffFinished), onBuffFinished);
		}

		bool lowPassFilterOn {
			get {
				return m_aiming || m_heartbeat;
			}
		}


		void onGameEvent(GameEvent ev) {
			foreach(var pair in m_eventProcessingDelegates) {
				// IsInstanceOfType also matches subclasses of a registered type, and the break
				// means at most one handler runs per event.
				if (pair.Key.IsInstanceOfType(ev)) {
					pair.Value(ev);
					Log.Info("GameEvent processed: " + pair.Key.ToString(), Log.ECategory.SOUND);
					break;
				}
			}
		}

		void onEnterLocation(GameEvent ev) { }

		void onLocationInstantiated(GameEvent ev) {
			var e = ev as SoundEvent_LocationInstantiated;
			if (e.gameMode == ClientConnection.EnumTypes.GameMode.RUNHUNT) {
				m_manager.playGUISound(GUISound.SILVER_FH_EVENT, new SoundConfig() { destroyOnLeaveLocation = true, ignoreFilterEffects = true, ignoreVolumeEffects = true, loop = true, pausable = true, volume = 0.2f });
			}
		}

		void onLeaveLocation(GameEvent ev) {
			m_manager.lowPassFilterFade.stop();
			// The fades are stopped before the cutoff and volume are reset, so a running fade does
			// not keep changing them.
			m_manager.lowPassFilterCutoff = SoundConstants.LOWPASSFILTER_HIGH;
			m_manager.volumeFade.stop();
			m_manager.volume = 1;
			m_manager.readyForStereo = false;
			m_manager.clearAllOnLeaveLocation();
		}

		void onUnfreeze(GameEvent ev) {
			// realtimeSinceStartup keeps advancing while the game is paused, so this span covers
			// the whole pause.
			float pauseDuration = Time.realtimeSinceStartup - m_lastPauseTime;
			m_manager.volumeFade.start(m_manager.volume, SoundConstants.VOLUME_HIGH, SoundConstants.VOLUME_FADEINOUT_TIME, null);
			m_manager.processUnpause(pauseDuration);
			// onFreeze raised the cutoff to high, so the filter is faded back down if aiming or
			// the heartbeat is still active.
			if (lowPassFilterOn)
				m_manager.lowPassFilterFade.start(m_manager.lowPassFilterCutoff, SoundConstants.LOWPASSFILTER_LOW, SoundConstants.LOWPASSFILTER_FADEIN_TIME, null);
		}

		void onFreeze(GameEvent ev) {
			if (lowPassFilterOn) {
			   m_manager.lowPassFilterFade.stop();
			   m_manager.lowPassFilterCutoff = SoundConstants.LOWPASSFILTER_HIGH;
			}
			m_lastPauseTime = Time.realtimeSinceStartup;
			m_manager.volumeFade.start(m_manager.volume, SoundConstants.VOLUME_MEDIUM, SoundConstants.VOLUME_FADEINOUT_TIME, null);
			m_manager.processPause();
		}

		void onFOVChanged(GameEvent ev) {
			var e = ev as GameEvent_FieldOfViewChanged;
			// Any narrowing counts as aiming. A widening ends aiming only when it reaches the
			// normal field of view, and other widenings are ignored.
			if (e.currentValue < e.lastValue) {
				onFOVDecreased();
			}
			else if (e.currentValue == FieldOfView.Get.Normal) {
				onFOVReturnedToNormal();
			}
		}

		void onFOVReturnedToNormal() {
			m_aiming = false;
			if (m_heartbeat == false)
				m_manager.lowPassFilterFade.start(m_manager.lowPassFilterCutoff, SoundConstants.LOWPASSFILTER_HIGH, SoundConstants.LOWPASSFILTER_FADEOUT_TIME, null);
			m_manager.forceStop(m_aimingBreathSound);
		}

		void onFOVDecreased() {
			m_aiming = true;
			if (m_heartbeat == false)
				m_manager.lowPassFilterFade.start(m_manager.lowPassFilterCutoff, SoundConstants.LOWPASSFILTER_LOW, SoundConstants.LOWPASSFILTER_FADEIN_TIME, null);
			// The previous breath is stopped first so each zoom step keeps a single breath loop.
			// The new one starts after a 4 s delay and is louder with a sniper weapon (0.38
			// against 0.15).
			m_manager.forceStop(m_aimingBreathSound);

			bool sniper = hasSniperWeapon();

			m_aimingBreathSound = m_manager.playGUISound(GUISound.BREATH, new SoundConfig(){ delayBeforeFirst = 4, volume = sniper ? 0.38f : 0.15f, ignoreFilterEffects = true, loop = true});
		}

		bool hasSniperWeapon() {
			var e = Player.Get.equipped as Items.Equipped.EquipWeapon;
			if (e != null) {
				return e.weapon.sniper != null;
			}
			return false;
		}

		void onQuestSucceedWindow(GameEvent ev) {
			m_manager.playGUISound(GUISound.REWARDS, null);  //reward == quest success basically
		}

		void onQuestFailedWindow(GameEvent ev) {
			SoundConfig conf = new SoundConfig() { destroyOnLeaveLocation = false, ignoreFilterEffects = true, ignoreVolumeEffects = true, ignorePitchEffects = true, volume = 0.9f };
			m_manager.playGUISound(GUISound.QUEST_FAILED, conf);

		}

		void onHuntExpiredWindow(GameEvent ev) {
		}

		void onLevelUp(GameEvent ev) {
			m_manager.playGUISound(GUISound.REWARDS, null);
		}
		void onRewards(GameEvent ev) {
			m_manager.playGUISound(GUISound.REWARDS, null);
		}
		void onBuyEnergy(GameEvent ev) {
			m_manager.playGUISound(GUISound.WINDOW_ENERGY, null);
		}

		void onVolumeChanged(GameEvent ev) {
			var e = ev as GameEvent_VolumeSettingChanged;
			if (e.currentValue != e.lastValue) {
				m_manager.playGUISound(GUISound.BUTTON_DOWN, new SoundConfig() { destroyOnLeaveLocation = false, ignoreFilterEffects = true });
			}

		}
		void onTimeAlmostExpired(GameEvent ev) {
			m_manager.playGUISound(GUISound.TICK_TOCK, new SoundConfig() { destroyIfDuplicated = true, destroyOnLeaveLocation = true, ignoreVolumeEffects = true, ignorePitchEffects = true, pausable = true, volume = 0.15f });
		}


		void onFreehuntTaskStart(GameEvent ev) {
			var e = ev as SoundEvent_DisplayedFreehuntTaskStart;
			m_manager.playGUISound(GUISound.FREEHUNT_EVENT_START, new SoundConfig() { destroyOnLeaveLocation = false, ignoreFilterEffects = true, ignoreVolumeEffects = true, ignorePitchEffects = true, volume = 0.9f });

			GUISound sound;
			// Icons other than brown and silver fall back to the gold sound.
			if (e.icon == "brown") { sound = GUISound.BROWN_FH_EVENT; }
			else if (e.icon == "silver") { sound = GUISound.SILVER_FH_EVENT; }
			else { sound = GUISound.GOLD_FH_EVENT; }
			// The background loop is kept in m_freehuntTaskBGSound so that success or failure can
			// stop it. When the setting is off, no loop starts.
			if (ModelSettings.get.getBool("abMainThemeMusicOn", true)) m_freehuntTaskBGSound = m_manager.playGUISound(sound, new SoundConfig() { ignoreFilterEffects = true, volume = 0.45f, loop = true });
		}

		void onFreehuntTaskSucceed(GameEvent ev) {
			m_manager.playGUISound(GUISound.FREEHUNT_EVENT_SUCCEED, new SoundConfig() { destroyOnLeaveLocation = false, ignoreFilterEffects = true, ignoreVolumeEffects = true, ignorePitchEffects = true, volume = 0.9f });
			m_manager.forceStop(m_freehuntTaskBGSound);
		}

		void onFreehuntTaskFailed(GameEvent ev) {
			m_manager.playGUISound(GUISound.FREEHUNT_EVENT_FAILED, new SoundConfig() { destroyOnLeaveLocation = false, ignoreFilterEffects = true, ignoreVolumeEffects = true, ignorePitchEffects = true, volume = 0.9f });
			m_manager.forceStop(m_freehuntTaskBGSound);
		}

		void onBuffStarted(GameEvent ev) {
			var e = ev as SoundEvent_BuffStarted;
			switch (e.buff.type) {
				case ClientConnection.EnumTypes.EquipmentBuffType.SLOW_TIME:
					// Each sound's lifeTime is the buff duration minus its start delay. For a 10 s
					// buff, the heartbeat waits 2 s with lifeTime 8 and the breath waits 1 s with
					// lifeTime 9. Earlier instances are stopped first so a renewed buff does not
					// layer them.
					m_manager.forceStop(m_heartbeatSound);
					m_heartbeatSound = SoundsManager.Get.playGUISound(GUISound.SLOW_MOTION_BEAT, new SoundConfig() { destroyOnLeaveLocation = true, pausable = true, ignoreFilterEffects = true,
						ignorePitchEffects = true, ignoreVolumeEffects = true, loop = true, delayBeforeFirst = 2, lifeTime = e.buff.duration - 2, volume = 0.6f });
					m_manager.forceStop(m_heartbeatBreathSound);
					m_heartbeatBreathSound = SoundsManager.Get.playGUISound(GUISound.BREATH, new SoundConfig() { destroyOnLeaveLocation = true, pausable = true, ignoreFilterEffects = true,
						ignorePitchEffects = true, ignoreVolumeEffects = true, loop = true, delayBeforeFirst = 1, lifeTime = e.buff.duration - 1, volume = 0.6f, pitch = 0.85f });
					m_heartbeat = true;
					break;
				default: break;
			}
		}

		void onBuffFinished(GameEvent ev) {
			var e = ev as SoundEvent_BuffFinished;
			switch (e.buff.type) {
				case ClientConnection.EnumTypes.EquipmentBuffType.SLOW_TIME:
					m_manager.forceStop(m_heartbeatSound);
					m_manager.forceStop(m_heartbeatBreathSound);
					m_heartbeat = false;
					// The filter is raised only when the player is not also aiming, since aiming
					// keeps it low.
					if (m_aiming == false)
						m_manager.lowPassFilterFade.start(m_manager.lowPassFilterCutoff, SoundConstants.LOWPASSFILTER_HIGH, SoundConstants.LOWPASSFILTER_FADEOUT_TIME, null);
					break;
				default: break;
			}
		}
	}

	
	/// <summary>
	/// Main-theme player on its own AudioSource that ignores the listener volume. Its fades are
	/// timed with realtimeSinceStartup, so they progress while the game is paused.
	/// </summary>
	internal class MusicController {

		AudioSource m_source;
		float m_volume;
		float m_oldVolume, m_newVolume, m_volumeFadeDuration;
		float m_volumeFadeStartTime;
		/// <summary>
		/// Set to 0 or 1 by active and multiplied with m_volume into the source volume, so muting
		/// leaves the fade state intact.
		/// </summary>
		float m_volumeOnOffMultiplier = 1;
		bool m_active = true;

		public MusicController() {
			createMusicAudioSource();
		}

		void createMusicAudioSource() {
			GameObject go = new GameObject("MusicController");
			go.AddComponent<ImmortalBehaviour>();
			m_source = go.AddComponent<AudioSource>();
			var clip = Utils.ResourcesLoad<AudioClip>("Sounds/main_theme", true);
			// Without the clip, the method returns before the starting volume of 0.15 is set, so
			// m_volume and the fade target stay 0.
			if (clip == null) {
				Log.Warning("Couldn't find music file at Sounds/main_theme!");
				return;
			}
			m_source.clip = clip;
			m_source.playOnAwake = false;
			m_source.loop = true;
			m_source.ignoreListenerVolume = true;
			volume = m_newVolume = 0.15f;
		}

		internal void update() {
			var time = Time.realtimeSinceStartup;
			// A fade runs while the volume has not reached the target and the delayed start time
			// has passed. Lerp clamps its fraction at 1, so the volume lands exactly on the target
			// and the updates stop.
			if (volume != m_newVolume && time > m_volumeFadeStartTime) {
				// Playback resumes when a fade leaves zero and pauses once the volume reaches
				// zero.
				if (volume == 0 && m_newVolume > 0) m_source.Play();
				volume = Mathf.Lerp(m_oldVolume, m_newVolume, (time - m_volumeFadeStartTime) / m_volumeFadeDuration);
				if (volume == 0) m_source.Pause();				
			}
		}
		public void play()
		{
			m_source.Play();
		}
		/// <summary>
		/// Pause fades to 0 over 4 s starting at once. Unpause waits 2 s and then fades to 0.15
		/// over 2.5 s; starting from 0, it reaches 0.075 halfway, 1.25 s into the fade.
		/// </summary>
		public void pause() {
			startVolumeFade(0, 0, 4);
		}
		public void unpause() {
			startVolumeFade(2, 0.15f, 2.5f);
		}

		void startVolumeFade(float delay, float wantedVolume, float changeDuration) {
			// A fade still in progress is snapped to its target, and the new fade starts from that
			// target rather than from the level it had reached.
			if (volume != m_newVolume) {
				volume = m_newVolume;
			}
			m_newVolume = wantedVolume;
			m_oldVolume = volume;
			m_volumeFadeDuration = changeDuration;
			m_volumeFadeStartTime = Time.realtimeSinceStartup + delay;
		}		

		float volume {
			get { return m_volume; }
			set {
				m_volume = value;
				UpdateSourceVolume();				
			}
		}

		void UpdateSourceVolume()
		{
			m_source.volume = m_volumeOnOffMultiplier * m_volume;
		}

		public bool active
		{
			get { return m_active;	}
			set
			{
				// Only an actual change updates the multiplier and the source volume.
				if (m_active != value)
				{
					m_active = value;
					m_volumeOnOffMultiplier = m_active ? 1 : 0;
					UpdateSourceVolume();	
				}
			}
		}
	}
}
