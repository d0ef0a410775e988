/*
 * Builds a sound config once in Start from the inspector fields, parented to this object. The clip
 * plays there right away when looping is on, and play() replays it with the same config.
 */
using UnityEngine;
using Sounds;

public class SimpleLoopSound : MonoBehaviour {
	public AudioClip clip;
	public float volume = 1;
	public float pitch = 1;
	public bool loop = true;
	public float spatialBlend;

	SoundConfig config;

	void Start() {
		config = new SoundConfig(){
			volume = volume, pitch = pitch, parent = transform,
			loop = loop, destroyWhenNullParent = true,
			spatialBlend = spatialBlend, tag = gameObject.tag
		};
		if (loop) {
			SoundsManager.Get.playSound(clip, config);
		}
	}

	public void play() {
		SoundsManager.Get.playSound(clip, config);
	}
}
