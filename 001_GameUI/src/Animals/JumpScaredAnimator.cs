/*
 * Switches the mesh's "morph" blend shape by the AI-set State: weight 0 during JUMP_SCARED or DIE
 * and 100 otherwise, written only when it changes; the -1 start forces the first write.
 */
using UnityEngine;

namespace Animals
{
	public class JumpScaredAnimator : AnimalAnimator
	{
		private float m_lastBlendShapeWeight = -1f;

		public JumpScaredAnimator (AnimalBehaviour an_owner) : base (an_owner)
		{
		}

		public override void update ()
		{
			base.update ();

			int index = owner.Mesh.sharedMesh.GetBlendShapeIndex ("morph");
			if (index != -1) {
				float weigth = (State == AnimalAnimationState.JUMP_SCARED || State == AnimalAnimationState.DIE) ? 0f : 100f;
				if (weigth != m_lastBlendShapeWeight) {
					owner.Mesh.SetBlendShapeWeight (index, weigth);
					m_lastBlendShapeWeight = weigth;
				}
			}
		}
	}
}
