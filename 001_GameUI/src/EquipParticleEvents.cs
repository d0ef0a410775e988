/*
 * Animation event handler that starts the equipped item's particle systems when the event's
 * integer parameter is nonzero and something is equipped.
 */
using UnityEngine;

using Items.Equipped;


public class EquipParticleEvents : MonoBehaviour {

	void particlesActive(AnimationEvent ev) {
		if (Player.Get.equipped != null && ev.intParameter != 0) {
			Player.Get.equipped.startParticles();
		}
	}

}
