/*
 * Holds the animator and content transform for an ammo selector.
 */
using UnityEngine;

namespace Gui
{
	public class ViewConnectorAmmoSelector : ViewConnectorBase
	{
		public Animator animator;

		public Transform content;
	}
}
