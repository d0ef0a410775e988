/*
 * Plays a weapon's sounds from a private copy of its sound table and reports how long each played
 * sound will last. Item sounds play as configured clips. Hit sounds play as positioned sounds
 * whose placement depends on whether bullet time is running. Both methods return the seconds left
 * until SoundsManager destroys the sound.
 */
using Items;
using System.Collections.Generic;
using UnityEngine;
using Sounds;

namespace WeaponUpgrades
{
    public class EquipItemSounds
    {
        // Sounds implementation

        private Dictionary<ItemSound, AudioClip> m_itemClips = new Dictionary<ItemSound, AudioClip>();

        public EquipItemSounds(Weapon weapon, List<Upgrade> upgrades)
        {
            // The map is a new dictionary filled from weapon.sounds, so adding or removing entries
            // here leaves the weapon's own table untouched.
            m_itemClips = new Dictionary<ItemSound, AudioClip>(weapon.sounds);
        }

        public override string ToString()
        {
            // Produces a count line followed by one "type:clipName" line per sound.
            string result = "sounds " + m_itemClips.Count + "\n";
            foreach (KeyValuePair<ItemSound, AudioClip> it in m_itemClips)
            {
                result += it.Key.ToString() + ":" + it.Value.name + "\n";
            }
            return result;
        }

        public float playItemSound(ItemSound itemSoundType, uint amount, float delay)
        {
            AudioClip clip;
            // Without a matching clip, or when SoundsManager returns no Sound, the caller gets
            // back the delay it passed in.
            float destroyTime = delay;      // This will be function return value => meaning the moment of sound destroying time
            if (m_itemClips.TryGetValue(itemSoundType, out clip))
            {
                // Shoot sounds are made non-pausable; every other item sound may be paused.
                SoundConfig cfg = new SoundConfig
                {
                    count = amount,
                    delayBeforeFirst = delay,
                    rolloffMode = AudioRolloffMode.Linear,
                    pausable = (itemSoundType == ItemSound.Shoot) ? false : true,
                    ignoreFilterEffects = true
                };

                Sound localSound = SoundsManager.Get.playSound(clip, cfg);
                if (localSound != null)
                {
                    // Converts the sound's absolute destroy time into seconds from now on the
                    // real-time clock. A sound destroyed at 12.5 with the clock at 10 returns 2.5.
                    destroyTime = localSound.destroyTime - Time.realtimeSinceStartup;
                }
            }

            return destroyTime;
        }

        public float playHitSound(ItemSound hitSoundType, Vector3 hitPosition)
        {
            AudioClip clip;
            // Unlike playItemSound, a missing clip or a missing Sound yields 0 here.
            float destroyTime = 0;
            if (m_itemClips.TryGetValue(hitSoundType, out clip))
            {
                SoundConfig cfg = new SoundConfig
                {
                    rolloffMode = AudioRolloffMode.Logarithmic,
                    ignoreFilterEffects = true,
                    ignorePitchEffects = true,
                    pausable = true,
                    destroyIfDuplicated = true,
                };

                // These distances bound the logarithmic rolloff set in the config above.
                cfg.minDistance = 15;
                cfg.maxDistance = 40f;

                // Outside bullet time, the sound sits at the hit point. During bullet time it is
                // placed one unit in front of the player, quieter and pitched down, so it is heard
                // close by wherever the hit landed.
                if (BulletTimeRun.Get.started == false)
                {
                    cfg.position = hitPosition;
                    cfg.volume = 0.2f;
                }
                else
                {
                    cfg.position = Player.Get.transform.position + Player.Get.transform.forward;
                    cfg.volume = 0.15f;
                    cfg.pitch = 0.7f;
                }



                Sound localSound = SoundsManager.Get.playSound(clip, cfg);
                if (localSound != null)
                {
                    //NOTE: Old comment: if cfg.destroyIfDuplicated == true than sound can be deleted (when play same sound in seconds)
                    // in that case destroyTime will be not valid! Time remaining to play
                    destroyTime = localSound.destroyTime - Time.realtimeSinceStartup;   // This will be function return value => meaning the moment of sound destroying time
                }
            }
            return destroyTime;
        }
    }
}
