/*
 * Each update measures the owner's pitch as the angle between its forward vector and that vector
 * flattened to horizontal, negated when it points down. It then feeds the value, mapped and
 * clamped from -45..45 degrees onto 0..1, to the animator's flyingUpward parameter.
 */
using UnityEngine;

namespace Animals
{
	public class AnimalComponentAnimateFlyingUpwards : AnimalComponent
	{
		private float m_angle;

		public AnimalComponentAnimateFlyingUpwards (AnimalBehaviour an_owner) : base (an_owner) {}

		public override void update ()
		{
			base.update ();

			var uiForward = Vector3.forward;
			var forward = owner.transform.rotation * uiForward;
			var forwardWithoutUp = forward;
			forwardWithoutUp.y = 0;
			m_angle = Vector3.Angle (forwardWithoutUp, forward);
			if (forward.y < 0) {
				m_angle = -m_angle;
			}
			owner.AnimalAnimator.flyingUpward = Utils.MapRangeClamp (m_angle, -45f, 45f, 0f, 1f);
		}

		public override string debugInfo() {
			return "Flying upwards angle: " + m_angle + "\n";
		}
	}
}
