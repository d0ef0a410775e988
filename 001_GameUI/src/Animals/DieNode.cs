/*
 * When the owner is dead, switches the animator to DIE and scares nearby animals with reason
 * Death; it never finishes on its own.
 */
namespace Animals
{
	class DieNode : ContinuousNode
	{
		public DieNode ()
		{
		}

		protected override bool StartCondition ()
		{
			return owner.Dead;
		}

		protected override void Start ()
		{
			base.Start ();
			owner.AnimalAnimator.State = AnimalAnimationState.DIE;
			Locations.ActiveLocation.Get.terrifyAnimals (owner.Position, ScareReason.Death, owner);
		}
	}
}
