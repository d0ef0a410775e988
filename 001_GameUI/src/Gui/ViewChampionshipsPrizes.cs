/*
 * Prize list for a ranked championship, shown inside a ViewChampionships frame that this view
 * creates and owns. Assigning the championship adds one entry row per rewarded position under the
 * content transform and writes the rewards description into the frame. Visibility and disposal are
 * forwarded to the frame so both change together.
 */
using Championships;
using System;
using Items;
using UnityEngine;

namespace Gui
{
	public class ViewChampionshipsPrizes : ViewBase<ViewConnectorChampionshipsPrizes>
	{
		private ViewChampionships m_commonView;

		/// <summary>
		/// Passed to every entry row so a cup click reaches the caller.
		/// </summary>
		private ViewChampionshipsPrizesEntry.ShowCupDelegate m_showCupDelegate;

		private string m_championshipDescription = string.Empty;

		public ViewChampionships commonView
		{
			get
			{
				return this.m_commonView;
			}
		}

		public ModelRankedChampionship championship
		{
			set
			{
				// Positions are 1-based and run up to getMaxRewardedPosition inclusive, e.g. a
				// maximum of 3 builds rows 1, 2 and 3; a maximum below 1 builds none.
				for (int i = 1; i <= value.getMaxRewardedPosition(); i++)
				{
					ViewChampionshipsPrizesEntry viewChampionshipsPrizesEntry = new ViewChampionshipsPrizesEntry(this.connector.content.transform, this.m_showCupDelegate);
					viewChampionshipsPrizesEntry.position = i;
					ModelChampionshipReward rewardForPosition = value.getRewardForPosition(i);
					// Random rewards are assigned before the fixed ones, so their slots are
					// created first.
					viewChampionshipsPrizesEntry.randomizedPrizes = rewardForPosition.randomRewards;
					viewChampionshipsPrizesEntry.prizes = rewardForPosition.rewards;
					viewChampionshipsPrizesEntry.cup = rewardForPosition.cup;
				}
				// The {number} placeholder in the localized text becomes the highest rewarded
				// position, e.g. 3.
				this.m_commonView.description = Model.Common.GetText("championship.rewards.description", null).Replace("{number}", value.getMaxRewardedPosition().ToString());
			}
		}

		public string championshipDescription
		{
			get
			{
				return this.m_championshipDescription;
			}
			set
			{
				// The championship setter writes the frame description without touching this
				// cached value, so assigning text equal to the cached value does not rewrite the
				// frame.
				if (this.m_championshipDescription != value)
				{
					this.m_championshipDescription = value;
					this.m_commonView.description = this.m_championshipDescription;
				}
			}
		}

		public override bool visible
		{
			get
			{
				return base.visible;
			}
			set
			{
				base.visible = value;
				this.m_commonView.visible = value;
			}
		}

		public ViewChampionshipsPrizes(ViewChampionshipsPrizesEntry.ShowCupDelegate showCupDelegate) : base("GUI/Championships/ChampionshipsPrizes", GuiUtils.SortLayer.MAIN, null)
		{
			this.m_showCupDelegate = showCupDelegate;
			this.m_commonView = new ViewChampionships();
			this.m_commonView.title = Model.Common.GetText("championship.rewards.title", null);
			this.connector.positionCaption.text = Model.Common.GetText("championship.ranking.header.position", null);
			this.connector.prizesCaption.text = Model.Common.GetText("championship.ranking.header.reward", null);
			// The prizes screen hides the frame's switch button and bottom bar.
			this.m_commonView.switchButton.gameObject.SetActive(false);
			this.m_commonView.setBottomBar(false);
		}

		/// <summary>
		/// The frame was created in the constructor, so it is disposed together with this view.
		/// </summary>
		public override void dispose()
		{
			base.dispose();
			this.m_commonView.dispose();
		}
	}
}
