/*
 * Makes the animal jump away in a random direction, using a point 1000 units away as its target.
 * On start it sets up ground movement with a hover curve taken from the JumpScaredBehaviour
 * component. Each frame it moves the animal and scales move speed by the component's curve until
 * the jump duration has passed.
 */
using PathFinding;
using UnityEngine;

namespace Animals
{
	class JumpScared : Animals.ContinuousNode
	{
		private JumpScaredBehaviour m_behaviour;
		private double m_timeOfJumpScared;
		private bool m_finish;
		
		public JumpScared ()
		{
		}

		protected override bool StartCondition ()
		{
			return true;
		}

        protected override void Start()
        {
            base.Start();
            m_finish = false;
            m_behaviour = owner.GetComponent<JumpScaredBehaviour>();
            // Without the component the node finishes on the next update instead of jumping.
            if (m_behaviour == null)
            {
                Log.Warning("Animal " + owner.Animal.Name + " has animatorType = JUMP_SCARED, but missed JumpScaredAnimatorBehaviour");
                m_finish = true;
                return;
            }
            m_timeOfJumpScared = this.owner.LifeTime;
            Vector3 fartherTarget = this.owner.Position + Utils.RandomOnCircle(1000.0f);
            owner.fixPositionOnGround(ref fartherTarget, false);
            this.owner.groundedComponent.initializeMoveTo(fartherTarget);
            this.owner.groundedComponent.hoverAboveGroundCurve(m_behaviour.height, m_behaviour.jumpDuration);
        }

		protected override bool FinishCondition ()
		{
			return m_finish;
		}

		protected override void updateContinuous ()
		{
			base.updateContinuous ();

			owner.AnimalAnimator.State = AnimalAnimationState.JUMP_SCARED;
			owner.groundedComponent.moveTo ();
			
			if (m_behaviour == null)
				return;
			// t is the fraction of jumpDuration elapsed in owner life time; for example, 0.3 s
			// into a 0.6 s jump gives t 0.5 on the speed curve.
			float t = (float)(owner.LifeTime - m_timeOfJumpScared) / m_behaviour.jumpDuration;
			if (t <= 1.0f) {
				owner.AnimalAnimator.moveSpeedMultiplier = m_behaviour.speedMultiplier.Evaluate(t);
			} else {
				// The multiplier is reset to 1 before finishing, so later nodes do not inherit a
				// scaled speed.
				owner.AnimalAnimator.moveSpeedMultiplier = 1.0f;
				m_finish = true;
			}			
		}
	}
}
