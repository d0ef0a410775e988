/*
 * One accomplishment row, with a label, prize slots and two animators that play together.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorRHAccomplishment : ViewConnectorBase
	{
		public Text label;

		public InjectPrefab[] prizes;

		public Animator animLeft;

		public Animator animRight;

		/// <summary>
		/// Fires the IsEnabled trigger on both side animators at once; ViewConnectorRHFinished
		/// calls this for each row in turn.
		/// </summary>
		public void playAnimation()
		{
			this.animLeft.SetTrigger("IsEnabled");
			this.animRight.SetTrigger("IsEnabled");
		}
	}
}
