/*
 * Ranking row that adds a text field for the place.
 */
using Model;
using Rankings;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Gui
{
	public class MainRankingSlot : RankingSlot
	{
		public Text place;
	}
}
