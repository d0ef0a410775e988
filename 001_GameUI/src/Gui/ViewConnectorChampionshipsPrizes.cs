/*
 * Caption texts and the content transform that prize rows are parented to.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorChampionshipsPrizes : ViewConnectorBase
	{
		public Text positionCaption;

		public Text prizesCaption;

		public RectTransform content;
	}
}
