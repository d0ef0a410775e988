/*
 * Plays two looping mono clips from child objects placed left and right of the active location's
 * start point, so the listener hears them as a stereo pair. The channel objects and their sounds
 * are built in Start and again on each location entry. Update waits until the location is active
 * and awake, then positions them once through imitateStereo. Leaving a location clears
 * m_gameObjectsCreated, which holds off setup until the next entry. With realTimeConfiguration
 * set, Update compares the public settings with stored copies and rebuilds through refreshValues
 * when any differ.
 */
using UnityEngine;
using Model;
using Sounds;

public class FakeStereoSound : MonoBehaviour {
	const float FAKE_STEREO_VOLUME_CORRECTION = 0.35f;
	public AudioClip leftChannel;
	public AudioClip rightChannel;
	public float channelsHorizontalOffset = 0.5f;
	public float channelsVerticalOffset = 0.5f;
	public float channelsMaxDistance = 5;
	public float channelsVolume = 1;

	public bool realTimeConfiguration;
	/// <summary>
	/// Copies of the settings from the last build, compared in Update only when
	/// realTimeConfiguration is set.
	/// </summary>
	float m_lastChannelsHorizontalOffset;
	float m_lastChannelsVerticalOffset;
	float m_lastChannelsMaxDistance;
	float m_lastChannelsVolume;

	GameObject m_leftGo;
	GameObject m_rightGo;
	Sounds.Sound m_leftSound;
	Sounds.Sound m_rightSound;

	/// <summary>
	/// m_stereoWorking marks that the current channel objects have been positioned;
	/// m_gameObjectsCreated marks that objects exist for the current location.
	/// </summary>
	bool m_stereoWorking;
	bool m_gameObjectsCreated;

	void Awake() {
		if (realTimeConfiguration) {
			m_lastChannelsHorizontalOffset = channelsHorizontalOffset;
			m_lastChannelsVerticalOffset = channelsVerticalOffset;
			m_lastChannelsMaxDistance = channelsMaxDistance;
		}

		m_stereoWorking = false;
		m_gameObjectsCreated = false;

		GameContext.Get.localGameEvents.addListener(onGameEvent);
	}

	void Start() {
		m_leftGo = createChannelGameObject(false);
		m_rightGo = createChannelGameObject(true);
		m_gameObjectsCreated = true;
	}

	void OnDestroy() {
		GameContext.Get.localGameEvents.removeListener(onGameEvent);
	}

	void Update() {
		// Positioning reads the location's player position and initial position, so it waits for
		// an awake active location and then runs once per set of channel objects.
		if (!m_stereoWorking && Locations.ActiveLocation.Get != null && Locations.ActiveLocation.Get.isAwake && m_gameObjectsCreated) {
			imitateStereo();
			m_stereoWorking = true;
		}

		if (m_stereoWorking && realTimeConfiguration) {
			if (m_lastChannelsHorizontalOffset != channelsHorizontalOffset ||
			    m_lastChannelsVerticalOffset != channelsVerticalOffset ||
			    m_lastChannelsMaxDistance != channelsMaxDistance ||
			    m_lastChannelsVolume != channelsVolume) {
				refreshValues();
			}
		}
	}

	void onGameEvent(GameEvent ev) {
		var enterLocationEv = ev as GameEvent_EnterLocation;
		if (enterLocationEv != null) {
			// Old channel objects are destroyed before new ones are made. Clearing m_stereoWorking
			// makes Update position the new pair once the location is awake.
			if (m_leftGo != null || m_rightGo != null) {
				Destroy(m_leftGo);
				Destroy(m_rightGo);
			}
			m_leftGo = createChannelGameObject(false);
			m_rightGo = createChannelGameObject(true);
			m_gameObjectsCreated = true;
			m_stereoWorking = false;

			Log.Info("Created two sound gameObject for fakeStereoSound.", Log.ECategory.SOUND);
		}

		var leaveLocationEv = ev as GameEvent_LeaveLocation;
		if (leaveLocationEv != null) {
			m_gameObjectsCreated = false;
		}
	}

	GameObject createChannelGameObject(bool right) {
		var go = new GameObject();
		go.name = gameObject.name + (!right ? "-left" : "-right");
		go.transform.parent = transform;
		// This world position is only a starting point; imitateStereo later moves the object
		// around the location's initial position.
		go.transform.position = new Vector3(!right ? -1 : 1, 0, 0);

		// A missing clip leaves an empty object and does not assign the matching sound field.
		if (right) {
			if (rightChannel == null) {
				Log.Warning(gameObject.name + " FakeStereoSound has null rightChannel script!");
				return go;
			}
		}
		else {
			if (leftChannel == null) {
				Log.Warning(gameObject.name + " FakeStereoSound has null leftChannel script!");
				return go;
			}
		}

		// The sound starts silent, and imitateStereo sets the audible level through baseVolume.
		// Linear rolloff from 0 to channelsMaxDistance fixes how far each channel carries, and the
		// sound is parented to the channel object.
		Sounds.Sound sound = Sounds.SoundsManager.Get.playSound(!right ? leftChannel : rightChannel, new SoundConfig(){
			rolloffMode = AudioRolloffMode.Linear,
			minDistance = 0,
			maxDistance = channelsMaxDistance,
			loop = true,
			volume = 0,
			spatialBlend = 0.7f,
			parent = go.transform,
			destroyWhenNullParent = true
		});

		if (!right) {
			m_leftSound = sound;
		}
		else {
			m_rightSound = sound;
		}

		return go;
	}

	void imitateStereo() {
		if (m_leftSound == null || m_rightSound == null) {
			Log.Warning("Tried to imitateStereo before sound gameObjects were created!");
			return;
		}

		m_leftSound.baseVolume = m_rightSound.baseVolume = channelsVolume;

		PositionsOnLocation.PlayerPosition playerPosition = Locations.ActiveLocation.Get.getPlayerPosition();

		// centerize rotation direction. Probably won't matter ever.
		float min = playerPosition.RotationMin;
		float max = playerPosition.RotationMax;
		float rotation;
		// When the range wraps past 0, 360 is added before halving and the result is wrapped back:
		// min 300 and max 60 give (300+60+360)/2 = 360, repeated to 0, which is the middle of the
		// arc.
		if (min < max) {
			rotation = (min + max) / 2f;
		}
		else {
			rotation = Mathf.Repeat((min + max + 360f) / 2f, 360f);
		}

		transform.position = Locations.ActiveLocation.Get.initialPosition;
		transform.rotation = Utils.QuaternionEuler(0, rotation, 0);

		// Offsets scale with each source's maxDistance. With horizontal and vertical offsets of
		// 0.5 and maxDistance 5, each channel sits 2.5 units to its side of the centre and, after
		// the Translate below, 2.5 units ahead.
		m_leftGo.transform.position = transform.position + (-transform.right * channelsHorizontalOffset * m_leftSound.source.maxDistance);
		m_rightGo.transform.position = transform.position + transform.right * channelsHorizontalOffset * m_rightSound.source.maxDistance;
		// Translate is given world space, since the forward vector is already a world direction.
		m_leftGo.transform.Translate(transform.forward * channelsVerticalOffset * m_leftSound.source.maxDistance, Space.World);
		m_rightGo.transform.Translate(transform.forward * channelsVerticalOffset * m_rightSound.source.maxDistance, Space.World);

		Log.Info("Imitated stereo with fakeStereoSound.", Log.ECategory.SOUND);
	}

	void refreshValues() {
		// The channels are rebuilt rather than adjusted in place, because maxDistance is set only
		// when createChannelGameObject starts the sound.
		Destroy(m_leftGo);
		Destroy(m_rightGo);
		m_leftGo = createChannelGameObject(false);
		m_rightGo = createChannelGameObject(true);
		imitateStereo();

		m_lastChannelsHorizontalOffset = channelsHorizontalOffset;
		m_lastChannelsVerticalOffset = channelsVerticalOffset;
		m_lastChannelsMaxDistance = channelsMaxDistance;
		// The stored volume matches channelsVolume, so with realTimeConfiguration the change
		// check in Update rebuilds the channels only when a setting changes.
		m_lastChannelsVolume = channelsVolume;
	}

}
