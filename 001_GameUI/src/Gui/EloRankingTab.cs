/*
 * Fills an Elo ranking row the way the main ranking does, then replaces its points text with the
 * score rounded to an integer, halves going to the even number, or "---" when the record has no
 * score.
 */
using System;
using Rankings;
namespace Gui
{
	public class EloRankingTab : MainRankingTab
	{
		protected override RankingSlot fillSlot(RankingSlot rankingSlot, ViewRanking.Record record, int place, ViewRanking.OnUserAction onUserAction)
		{
			RankingSlot slot = base.fillSlot(rankingSlot, record, place, onUserAction);

			PositionScore score = record.score;
			if (score == null)
			{
				slot.points.text = "---";
			}
			else
			{
				slot.points.text = ((int)Math.Round(score.ScoreValue)).ToString();
			}

			return slot;
		}
	}
}
