using Drasazo.UnityClasses;
using Model;
using Model.Sorting;
using Rankings;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Weapons;

namespace Gui
{
	/// <summary>
	/// Ranking slot that adds a place label.
	/// </summary>
	public class MainRankingSlot : RankingSlot
	{
		public Text place;
	}
}
