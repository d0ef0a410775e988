/*
 * A buff item with a type and duration that plays its start and stop sounds, plus a buff-and-count
 * pair. A sound missing from the item's table is skipped. Sounds that do play cannot be paused,
 * ignore filter, pitch and volume effects, and are destroyed on leaving the location.
 */
using Sounds;
using Model;
using ClientConnection;
using UnityEngine;
using EnumTypes = ClientConnection.EnumTypes;

namespace Items
{
    public class EquipmentBuff : Item
    {
        public EnumTypes.EquipmentBuffType type;
		public float duration;

		public void playStartSound()
		{
			playItemSound(ItemSound.BuffStart);
		}

		public void playStopSound()
		{
			playItemSound(ItemSound.BuffStop);
		}

		public void playItemSound(ItemSound ItemSound)
		{
			AudioClip sound;
			if (sounds.TryGetValue(ItemSound, out sound)) {
				SoundsManager.Get.playSound(sound, new SoundConfig { destroyOnLeaveLocation = true, pausable = false, ignoreFilterEffects = true, ignorePitchEffects = true, ignoreVolumeEffects = true} );
			}
		}
	}

    public class EquipmentBuffRef
    {
        public EquipmentBuff EquipmentBuff { get { return m_equipmentBuff; } }
        EquipmentBuff m_equipmentBuff;

        public uint amount;

		public EquipmentBuffRef(EquipmentBuff item, uint amount)
		{
			this.amount = amount;
			this.m_equipmentBuff = item;
		}
	}
}
