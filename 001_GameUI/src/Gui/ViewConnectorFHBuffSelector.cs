/*
 * Holds the animator and content parent that ViewFHBuffSelector uses.
 */
using UnityEngine;

namespace Gui
{
	public class ViewConnectorFHBuffSelector : ViewConnectorBase
	{
		public Animator animator;

		public Transform content;
	}
}
