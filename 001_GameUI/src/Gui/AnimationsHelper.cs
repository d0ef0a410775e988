/*
 * Attaches callbacks to state machine behaviours found on a Unity Animator. The start and end
 * helpers write a single animation name and delegate into the BasicAnimationController, and the
 * general helper appends to the EnhancedAnimationController's list, which clearCallbacks empties.
 * Each helper returns false when the animator lacks that behaviour.
 */
using UnityEngine;

namespace Gui {
	public class AnimationsHelper {
		public static bool addAnimationEndCallback (Animator animator, string animationName, BasicAnimationController.OnAnimationFinish callback) {
			var behaviour = animator.GetBehaviour<BasicAnimationController> ();
			if (behaviour != null) {
				// This overwrites any name and callback set earlier, so each behaviour keeps only
				// the latest end callback. The start helper below works the same way.
				behaviour.finishingAnimationName = animationName;
				behaviour.onAnimationFinish = callback;
				return true;
			} else {
				Log.Error ("Cannot find animation controller in animator!");
				return false;
			}
		}

		public static bool addAnimationStartCallback (Animator animator, string animationName, BasicAnimationController.OnAnimationStart callback) {
			var behaviour = animator.GetBehaviour<BasicAnimationController> ();
			if (behaviour != null) {
				behaviour.startingAnimationName = animationName;
				behaviour.onAnimationStart = callback;
				return true;
			} else {
				Log.Error ("Cannot find animation controller behoviur in animator!!");
				return false;
			}
		}

		public static bool addAnimationCallback (Animator animator, EnhancedAnimationController.AnimationCallback callback) {
			var behaviour = animator.GetBehaviour<EnhancedAnimationController> ();
			if (behaviour != null) {
				// Unlike the start and end helpers, callbacks accumulate here until clearCallbacks
				// runs.
				behaviour.callbacks.Add (callback);
				return true;
			} else {
				Log.Error ("Cannot find animation controller behoviur in animator!!");
				return false;
			}
		}

		public static bool clearCallbacks (Animator animator) {
			var behaviour = animator.GetBehaviour<EnhancedAnimationController> ();
			if (behaviour != null) {
				behaviour.callbacks.Clear ();
				return true;
			} else {
				return false;
			}
		}
	}
}
