/*
 * Each update turns the animal to face rotationY and tilts its up vector gradually toward the
 * ground normal stored by the grounded component. The normal is capped at 30 degrees from
 * vertical, and world up is used when there is no ground hit.
 */
using UnityEngine;

namespace Animals {
	public class AnimalComponentUpRotation : AnimalComponent {
		public AnimalComponentUpRotation(AnimalBehaviour an_owner) : base(an_owner) {}
		
		public override void update() {
			base.update();

			Vector3 forwardRotated = Utils.QuaternionEuler(0f, owner.groundedComponent.rotationY, 0f) * Vector3.forward;
			
			Vector3 newUp;
			if (owner.groundedComponent == null) {
				newUp = Vector3.up;				
			}
			else {
				if (owner.groundedComponent.ground != null) {
					Vector3 terrainAverageNormal = owner.groundedComponent.ground.Value.normal; // mostly vertical
					// A normal 45 degrees from vertical is rotated back about the same axis to
					// exactly 30 degrees.
					if (Vector3.Angle(terrainAverageNormal, Vector3.up) > 30f) {
						Quaternion rot = Quaternion.FromToRotation(Vector3.up, terrainAverageNormal);
						Vector3 axis;
						float angle;
						rot.ToAngleAxis(out angle, out axis);
						angle = Mathf.Min(30f, angle);
						terrainAverageNormal = Quaternion.AngleAxis(angle, axis) * Vector3.up;
					}

					Vector3 transformUp = owner.transform.up;
					Vector3 deltaUp = terrainAverageNormal - transformUp;
					float dSqrMag = deltaUp.sqrMagnitude;
					float modulation = .2f;
					// Changes below 0.1 in length are ignored. Otherwise up moves 0.2 units per
					// second along the difference, for example 0.004 in a 0.02 second frame, and
					// snaps to the target when the step would go past it.
					if (deltaUp.sqrMagnitude > 0.01f) {
						dSqrMag = Mathf.Sqrt(dSqrMag);
						float modulationOfDt = modulation * Time.deltaTime;
						if (modulationOfDt > dSqrMag) {
							newUp = transformUp + deltaUp;
						} else {
							newUp = transformUp + modulationOfDt * deltaUp / dSqrMag;
						}
					} else {
						newUp = transformUp;
					}
					
					// Makes forward perpendicular to the new up, so the rotation built below is
					// consistent.
					Vector3.OrthoNormalize(ref newUp, ref forwardRotated);
				} else {
					newUp = Vector3.up;
				}				
			}
			
			// Near-zero vectors are logged instead of applied, and the previous rotation is kept.
			if (forwardRotated.sqrMagnitude > .001f && newUp.sqrMagnitude > .001f) {
				owner.transform.rotation = Quaternion.LookRotation(forwardRotated, newUp);
			} else {
				Log.Warning("AnimalComponentRotation rotation trouble, wantedForward: " + forwardRotated + ", wantedUp: " + newUp);
			}
		}
	}
}
