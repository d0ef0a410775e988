/*
 * Plays an AudioClip through SoundsManager as a non-looping sound parented to this object, using
 * this component's volume, pitch and spatial blend.
 */
using UnityEngine;
using Sounds;

public class AnimationSoundEvent : MonoBehaviour 
{
    public float spatialBlend = 0f;
    public float volume = 1f;
    public float pitch = 1f;

	public void playClip(AudioClip clip)
    {
        SoundConfig sc = new SoundConfig();

        sc.volume = volume;
        sc.pitch = pitch;
        sc.parent = transform;
        sc.loop = false;
        sc.destroyWhenNullParent = true;
        sc.spatialBlend = spatialBlend;

        SoundsManager.Get.playSound(clip, sc);
	}
}
