/*
 * One row of the prizes list: the position number, a slot per prize and an optional cup button.
 * Each fixed prize and each random reward becomes a ViewChampionshipsPrizesSlot under the prizes
 * transform. A cup click hands the stored cup to the delegate given at construction.
 */
using Championships;
using System.Collections.Generic;
using Items;
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewChampionshipsPrizesEntry : ViewBase<ViewConnectorChampionshipsPrizesEntry>
	{
		public delegate void ShowCupDelegate(PlayerProfile.ClientSideOwnedCup cup);

		private ViewChampionshipsPrizesEntry.ShowCupDelegate m_showCupDelegate;

		private PlayerProfile.ClientSideOwnedCup m_cup;

		public int position
		{
			set
			{
				this.connector.position.text = value.ToString();
			}
		}

		public List<ItemRef> prizes
		{
			set
			{
				// Each item creates a new slot under the prizes transform and sets its itemRef; an
				// empty list adds nothing.
				using (List<ItemRef>.Enumerator enumerator = value.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ItemRef current = enumerator.Current;
						new ViewChampionshipsPrizesSlot(this.connector.prizes)
						{
							itemRef = current
						};
					}
				}
			}
		}

		public List<RandomReward> randomizedPrizes
		{
			set
			{
				using (List<RandomReward>.Enumerator enumerator = value.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						RandomReward current = enumerator.Current;
						// Random rewards use the same slot prefab, filled through
						// setRandomizedPrize instead of itemRef.
						new ViewChampionshipsPrizesSlot(this.connector.prizes).setRandomizedPrize(current);
					}
				}
			}
		}

		public PlayerProfile.ClientSideOwnedCup cup
		{
			set
			{
				// Null hides the cup button and leaves the stored cup unchanged.
				this.connector.cupBtn.gameObject.SetActive(value != null);
				if (value != null)
				{
					this.m_cup = value;
					int position = this.m_cup.position;
					// Position 1 gets the gold sprite, 2 silver, and any other value, e.g. 3,
					// brown.
					if (position != 1)
					{
						if (position != 2)
						{
							this.connector.cup.sprite = this.connector.brownCup;
						}
						else
						{
							this.connector.cup.sprite = this.connector.silverCup;
						}
					}
					else
					{
						this.connector.cup.sprite = this.connector.goldCup;
					}
				}
			}
		}

		public ViewChampionshipsPrizesEntry(Transform parent, ViewChampionshipsPrizesEntry.ShowCupDelegate showCupDelegate = null) : base("GUI/Championships/ChampionshipsPrizesEntry", GuiUtils.SortLayer.MAIN, parent)
		{
			this.m_showCupDelegate = showCupDelegate;
			this.connector.cupBtn.gameObject.SetActive(false);
			// The listener reads m_cup at click time, so it uses the latest cup assigned; without
			// a delegate the click does nothing. The button stays hidden until a cup is set.
			this.connector.cupBtn.onClick.AddListener(delegate
			{
				if (this.m_showCupDelegate != null)
				{
					this.m_showCupDelegate(this.m_cup);
				}
			});
		}
	}
}
