/*
 * Animated effect whose current value drives the global pitch of SoundsManager on every Update,
 * with its normal value set to 1.
 */
using UnityEngine;
using Sounds;

public class SoundGlobalPitch : Model.AnimatedEffect {
	private static SoundGlobalPitch m_singleton;
	private float m_globalPitch = 1;
	public override void initializeSettings() {
		m_normal = 1;
		base.initializeSettings();
	}
	public override void Update() {
		base.Update();
		globalPitch = Current;
	}
	private float globalPitch {
		get {
			return m_globalPitch;
		}
		set {
			// The value is pushed to SoundsManager only when it changes, so a steady effect does
			// not reassign the pitch every frame.
			if (m_globalPitch != value) {
				m_globalPitch = value;
				SoundsManager.Get.pitch = m_globalPitch;
			}
		}
	}
	public float changeTime {
		get {
			return m_changeTime;
		}
		set {
			m_changeTime = value;
		}
	}
	public static SoundGlobalPitch Get {
		get {
			if (m_singleton == null) {
				m_singleton = new SoundGlobalPitch();
			}
			return m_singleton;
		}
	}
}
