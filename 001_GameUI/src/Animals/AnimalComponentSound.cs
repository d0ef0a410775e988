/*
 * Plays an animal's sounds from its AnimalSoundInfoBehaviour, which is added if missing. While the
 * animal is alive, a change of animator state stops the current sound and looks up the sound info
 * for the new state. A countdown then plays a random clip from that info at random intervals.
 * playOneShot skips sounds more than 100 units from the camera, duplicates when so configured, and
 * sounds within 80 units of one still playing. That last check uses a static position table shared
 * by all animals.
 */
using UnityEngine;
using Model;
using System;
using System.Collections.Generic;
using ClientConnection;
using Sounds;
using Vector3 = UnityEngine.Vector3;
using EnumTypes = ClientConnection.EnumTypes;

namespace Animals
{
	public class AnimalComponentSound : AnimalComponent
	{
		const float MAX_SOUND_DISTANCE = 100f;		
		const float DONT_PLAY_NEAR_DISTANCE = 80f;

        /// <summary>
        /// Shared by all animals: maps the position where a sound started to its destroy time.
        /// checkDistanceBlock reads it to block new sounds nearby.
        /// </summary>
        static Dictionary<Vector3, float> m_soundsPosition = new Dictionary<Vector3, float>();

        AnimalSoundInfoBehaviour m_behaviour;

        AnimalAnimationState? m_animationState;
        AnimalSoundInfoBehaviour.AnimationStateSoundInfo m_soundInfo;
        Sound m_sound;
        float m_nextPlayTimer;

		public AnimalComponentSound (AnimalBehaviour an_owner) : base (an_owner)
		{
            m_behaviour = an_owner.GetComponent<AnimalSoundInfoBehaviour>();
            if (m_behaviour == null)
                m_behaviour = an_owner.gameObject.AddComponent<AnimalSoundInfoBehaviour>();
		}

        public override void update()
        {
            base.updateOnlyDuringGame();

            if (owner.Alive)
            {
                updateStateDependedSound();
            }
        }

        void updateStateDependedSound()
        {
            if (owner.AnimalAnimator.StateFromAnimator != null)
            {
                // A null stored state means no state has been seen yet, so the first frame counts
                // as a change.
                if (m_animationState == null || m_animationState.Value != owner.AnimalAnimator.StateFromAnimator.Value)
                {
                    m_animationState = owner.AnimalAnimator.StateFromAnimator.Value;
                    if (m_sound != null)
                        SoundsManager.Get.forceStop(m_sound);
                    if (owner.AnimalAnimator.StateFromAnimator != null)
                    {
                        updateSoundInfo();
                    }
                }
            }

            if (m_soundInfo != null)
            {
                if (m_nextPlayTimer > 0)
                    m_nextPlayTimer -= Time.deltaTime;
                else
                {
                    // The integer Random.Range excludes its upper bound, so any index from 0 to
                    // Length minus 1 can be picked.
                    var soundName = m_soundInfo.clipNames[UnityEngine.Random.Range(0, m_soundInfo.clipNames.Length)];
                    // A null result, when the sound is blocked or too far, still restarts the
                    // countdown below, so the next try waits a fresh interval.
                    m_sound = playOneShot(soundName);
                    randomizeNextPlayTime();
                }
            }
        }

        void updateSoundInfo()
        {
            if (m_behaviour.stateSoundInfos != null && m_behaviour.stateSoundInfos.Length > 0)
            {
                var lastInfo = m_soundInfo;
                foreach (var info in m_behaviour.stateSoundInfos)
                {
                    // When several entries match, the last one wins. When none match, the previous
                    // info stays.
                    if (info.animationState == m_animationState)
                        m_soundInfo = info;
                }

                // The countdown restarts only when the info object changes.
                if (lastInfo != m_soundInfo)
                {
                    randomizeNextPlayTime();
                }
            }
        }

        void randomizeNextPlayTime()
        {
            if (m_soundInfo != null)
                m_nextPlayTimer = UnityEngine.Random.Range(m_soundInfo.intervalFrom, m_soundInfo.intervalTo);
        }

		public Sound playOneShot(string name, float overridenVolume = 0)
		{
			// Nothing plays beyond 100 units from the main camera. Without a main camera this
			// check is skipped.
			if (Camera.main != null && Vector3.Distance(owner.transform.position, Camera.main.transform.position) > MAX_SOUND_DISTANCE)
				return null;

			AudioClip clip = getClip(name);

			if (clip != null)
			{
                if (checkDistanceBlock(owner.transform.position))
					return null;

                // With destroyIfDuplicated set, a clip already playing anywhere is not started
                // again.
                if (m_behaviour.destroyIfDuplicated && SoundsManager.Get.isClipBeingPlayed(clip))
					return null;

				if (m_sound != null)
					SoundsManager.Get.forceStop(m_sound);

                // A positive overridenVolume replaces the behaviour's volume. The default 0 keeps
                // the behaviour's volume.
                m_sound = SoundsManager.Get.playSound(clip, new SoundConfig() { 
                    volume = overridenVolume > 0 ? overridenVolume : m_behaviour.volume,
                    pitch = m_behaviour.pitch,
                    parent = owner.transform,
				    spatialBlend = m_behaviour.panLevel
                });
				// Stores the start position with the destroy time, so sounds near it are blocked
				// until then.
				m_soundsPosition.Add(owner.transform.position, m_sound.destroyTime);
				return m_sound;
			}
			return null;
        }

		bool checkDistanceBlock(Vector3 position)
		{
			if(m_soundsPosition.Count > 0)
			{
				List<Vector3> keysToRemove = new List<Vector3>();

				foreach (var sound in m_soundsPosition)
				{
					// Expired entries, compared with realtimeSinceStartup, are removed first. Keys
					// are gathered beforehand because a Dictionary cannot change while it is being
					// enumerated.
					if(sound.Value < Time.realtimeSinceStartup)
					{
						keysToRemove.Add(sound.Key);
					}
				}

				foreach (var key in keysToRemove)
				{
					m_soundsPosition.Remove(key);
				}
				keysToRemove.Clear();

				foreach (var sound in m_soundsPosition)
				{
					// Any remaining sound closer than 80 units blocks the new one.
					if(Vector3.Distance(sound.Key, position) < DONT_PLAY_NEAR_DISTANCE)
					{
						return true;
					}
				}
			}
			return false;
		}

		private AudioClip getClip(string name)
		{
			AudioClip returnClip = null;
            for (int i = 0; i < m_behaviour.sounds.Length; ++i)
            {
                if (m_behaviour.sounds[i].name == name)
                {
                    // The male clip is the default. The female clip replaces it only for female
                    // animals that have one.
                    returnClip = m_behaviour.sounds[i].maleClip;
                    if (owner.Animal.Gender == EnumTypes.Gender.FEMALE && m_behaviour.sounds[i].femaleClip != null)
                        returnClip = m_behaviour.sounds[i].femaleClip;
                    break;
                }
            }
			return returnClip;
		}
	}
}
