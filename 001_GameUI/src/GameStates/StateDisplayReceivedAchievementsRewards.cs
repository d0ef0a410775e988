using System.Collections.Generic;
using Items;
using Mailbox;

namespace GameStates
{
	public class StartParameterStateDisplayReceivedAchievementsReward : StartParameterStateDisplayReceivedMessages<PlayerMailbox.MessageReceivedAchievementsReward>
	{
	}

	/// <summary>
	/// Shows the achievement rewards received in the mailbox, one message at a time.
	/// </summary>
	public class StateDisplayReceivedAchievementsRewards : AStateDisplayReceivedMessages<PlayerMailbox.MessageReceivedAchievementsReward>
	{
		protected override List<ItemRef> getRewards(PlayerMailbox.MessageReceivedAchievementsReward msg)
		{
			return msg.rewards;
		}

		protected override void setupTexts(PlayerMailbox.MessageReceivedAchievementsReward msg)
		{
			viewRewards.titleBig1 = Model.Common.GetText("received.achievements.reward");
			viewRewards.titleBig2 = Model.Common.GetText("achievements.description.of.rewards");
		}
	}
}
