/*
 * Turns an animal's renderers, colliders and animators off when the player is 1000 units or more
 * away. It turns them back on when the player is closer, using the squared distance stored in the
 * context.
 */
using UnityEngine;

namespace Animals
{
	public class AnimalComponentRendering : AnimalComponent
	{
		const float RenderingDistance = 1000f;

		bool m_rendering = true;

		public AnimalComponentRendering (AnimalBehaviour an_owner) : base (an_owner)
		{
		}

		bool Rendering
		{
			get
			{
				return m_rendering;
			}
			set
			{
				// The early return limits the child-component scans to frames where the state
				// changes.
				if (m_rendering == value)
					return;

				m_rendering = value;
				foreach (var renderer in owner.GetComponentsInChildren<Renderer>())
					renderer.enabled = value;
				foreach (var collider in owner.GetComponentsInChildren<Collider>())
					collider.enabled = value;
				foreach (var animator in owner.GetComponentsInChildren<Animator>())
					animator.enabled = value;
			}
		}

		public override void update ()
		{
			base.update ();

			// Compares squared values, so no square root is taken each frame.
			Rendering = context.playerSqrDistance < RenderingDistance.Sqr();
		}
	}
}
