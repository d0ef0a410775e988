/*
 * References for one prize row, with three cup sprites chosen by finishing position.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorChampionshipsPrizesEntry : ViewConnectorBase
	{
		public Text position;

		public Transform prizes;

		public Button cupBtn;

		public Image cup;

		public Sprite brownCup;

		public Sprite silverCup;

		public Sprite goldCup;
	}
}
