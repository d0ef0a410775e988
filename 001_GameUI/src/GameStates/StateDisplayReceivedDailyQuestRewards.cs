using System.Collections.Generic;
using Items;
using Mailbox;

namespace GameStates
{
	public class StartParameterStateDisplayReceivedDailyQuestRewards : StartParameterStateDisplayReceivedMessages<PlayerMailbox.MessageReceivedDailyQuestRewards>
	{
	}

	/// <summary>
	/// Shows the daily quest rewards received in the mailbox, one message at a time.
	/// </summary>
	public class StateDisplayReceivedDailyQuestRewards : AStateDisplayReceivedMessages<PlayerMailbox.MessageReceivedDailyQuestRewards>
	{
		protected override List<ItemRef> getRewards(PlayerMailbox.MessageReceivedDailyQuestRewards msg)
		{
			return msg.rewards;
		}

		protected override void setupTexts(PlayerMailbox.MessageReceivedDailyQuestRewards msg)
		{
			viewRewards.titleBig1 = Model.Common.GetText("received.daily.quest.rewards");
			viewRewards.titleBig2 = Model.Common.GetText("daily.quest.description.of.rewards");
		}
	}
}
