/*
 * Component with no logic that only carries public references to a camera, two animators and a
 * skinned mesh.
 */
using UnityEngine;

namespace Gui
{
	public class ChestAnimationConnector : MonoBehaviour
	{
		public Camera animCamera;

		public Animator mainAnimator;

		public Animator boxAnimator;

		public SkinnedMeshRenderer skinnedMesh;
	}
}
