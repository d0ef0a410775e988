/*
 * Plays a GUI sound when an Animator state is entered and force-stops it when the state machine is
 * exited, taking volume, pitch, delays and looping from inspector fields.
 */
using UnityEngine;
using Sounds;

public class GUIPlayAnimationSound : UnityEngine.StateMachineBehaviour {
	public GUISound guiSound;
	public float soundVolume = 0.8f;
	public float soundPitch = 1;
	public float soundDelay = 0;
	public float soundDelayAfter = 0;
	public bool destroyDuplicatedSound = false;
	public bool loopSound = false;
	public bool wantToLoop = false;

	private Sound playedSound;

	public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) {
		// With wantToLoop set, the repeat count is uint.MaxValue (4294967295) instead of 1.
		SoundConfig config = new SoundConfig(){ destroyOnLeaveLocation = false, ignoreFilterEffects = true, ignoreVolumeEffects = true, ignorePitchEffects = true,
			volume = soundVolume, pitch = soundPitch, delayBeforeFirst = soundDelay, destroyIfDuplicated = destroyDuplicatedSound, loop = loopSound, delayAfterEvery = soundDelayAfter,
			count = wantToLoop ? unchecked((uint)-1) : 1
		};
		// Looping sounds are stopped before replaying, so re-entering the state does not stack a
		// second loop; earlier one-shot sounds are left to finish.
		if (loopSound || wantToLoop) stopPlaying();
		playedSound = SoundsManager.Get.playGUISound(guiSound, config);
	}

	override public void OnStateMachineExit(Animator animator, int stateMachinePathHash) {
		stopPlaying();
	}

	public void stopPlaying() {
		if (playedSound != null) SoundsManager.Get.forceStop(playedSound);
	}
}
