/*
 * Holds the references of the quest-hunt finish screen: the info wrapper image, quest number,
 * result label, text animator, background and task slots.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorQHFinished : ViewConnectorBase
	{
		public Image finishInfoWrapper;

		public Text questNumber;

		public Text resultLabel;

		public Animator textAnimator;

		public InjectPrefab background;

		public InjectPrefab[] tasks;
	}
}
