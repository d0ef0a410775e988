/*
 * Slides a hunted animal forward after death and sets when its fade begins. Each update reads the
 * hunt moment from the wounds and sets dieFade.fadeStartTime, moving the body only during the
 * slide window of a running death.
 */
using UnityEngine;

namespace Animals {
	public class AnimalComponentDieGrounded : AnimalComponent {
		public AnimalComponentDieGrounded(AnimalBehaviour an_owner) : base(an_owner) {}
		
		public override void update() {
			base.update();
			if (!owner.wounds.momentOfHunt.HasValue) {
				return;
			}
			float momentToDie = owner.wounds.momentOfHunt.Value;
			
			// If the animal did not die while running, there is no slide and the fade starts at
			// the hunt moment.
			if (!owner.AnimalAnimator.diedWhileRunning) {
				owner.dieFade.fadeStartTime = momentToDie;
				return;
			}
			
			float timeToStopMoving = momentToDie + owner.DeathSlideDuration;
			float now = Time.time;
			// Once the slide window has ended, the fade starts at its end and the body no longer
			// moves.
			if (timeToStopMoving < now) {
				owner.dieFade.fadeStartTime = timeToStopMoving;
				return;
			}
			
			// The speed is SpeedRun scaled by Utils.MapRange over the window, and the body is then
			// snapped back onto the ground.
			float totalDistance = owner.SpeedRun * Utils.MapRange(now, timeToStopMoving, momentToDie, 0f, 1f);
			owner.transform.Translate(0, 0, totalDistance * Time.deltaTime);
			Vector3 p = owner.Position;
			owner.fixPositionOnGround(ref p, false);
			owner.Position = p;
		}
	}
}
