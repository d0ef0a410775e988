/*
 * Makes a flying animal drop after it has been hunted. Once momentOfHunt is set, each update
 * raycasts down, ramps the falling speed from 0 to the configured maximum over the reach time, and
 * moves the owner down. Over ground it falls until the hit is closer than 0.1 or is lost, then
 * starts the fade and stops falling. Without ground below, it starts the fade after the configured
 * distance but keeps falling.
 */
using UnityEngine;

namespace Animals
{
	public class AnimalComponentDieFlying : AnimalComponent
	{
		private bool? m_fallingOverLocation;
		private float m_fallDistance;
		private float m_fallingSpeed;

		private float m_flyDyingFallingSpeedMax;
		private float m_flyDyingFallingSpeedReachTime;
		private float m_flyDyingFallingOutsideLocationDistance;

		public AnimalComponentDieFlying (AnimalBehaviour an_owner) : base (an_owner)
		{
			m_flyDyingFallingSpeedMax = an_owner.settings.getFloat ("flyDyingFallingSpeedMax");
			m_flyDyingFallingSpeedReachTime = an_owner.settings.getFloat ("flyDyingFallingSpeedReachTime");
			m_flyDyingFallingOutsideLocationDistance = an_owner.settings.getFloat ("flyDyingFallingOutsideLocationDistance");
		}

		private void fallDown ()
		{
			float delta = m_fallingSpeed * Time.deltaTime;
			m_fallDistance += delta;
			owner.Position -= Vector3.up * delta;
			owner.move ();
		}

		private void setFading ()
		{
			// Acts only once, because fadeStartTime is set only while null; the animation is
			// frozen at the same moment.
			if (owner.dieFade.fadeStartTime == null) {
				owner.dieFade.fadeStartTime = Time.time;
				owner.AnimalAnimator.Animator.speed = 0f;
			}
		}

		public override void update ()
		{
			base.update ();

			if (owner.wounds.momentOfHunt != null) {
				float momentOfHunt = (float)owner.wounds.momentOfHunt;

				RaycastHit hit;
				Vector3 position = owner.Position;
				bool fallingLocationHit = PhysicsUtils.raycastGravity (position, out hit);

				// Latched on the first frame, so later raycast results never change which branch
				// is taken.
				if (m_fallingOverLocation == null) {
					m_fallingOverLocation = fallingLocationHit;
				}

				m_fallingSpeed = Utils.MapRangeClamp (Time.time, momentOfHunt, momentOfHunt + m_flyDyingFallingSpeedReachTime, 0f, m_flyDyingFallingSpeedMax);

				Utils.Assert (m_fallingOverLocation != null, "Assertion failed");
				if (m_fallingOverLocation == true) {
					if (!fallingLocationHit || hit.distance < 0.1f) {
						setFading ();
					} else {
						fallDown ();
					}
				} else {
					if (m_fallDistance >= m_flyDyingFallingOutsideLocationDistance) {
						setFading ();
					}
					fallDown ();
				}
			}
		}
	}
}
