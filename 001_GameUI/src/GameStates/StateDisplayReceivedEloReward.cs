using System.Collections.Generic;
using Items;
using Mailbox;

namespace GameStates
{
	public class StartParameterStateDisplayReceivedEloReward : StartParameterStateDisplayReceivedMessages<PlayerMailbox.MessageReceivedEloReward>
	{
	}

	/// <summary>
	/// Shows the duel ranking rewards received in the mailbox, one message at a time.
	/// </summary>
	public class StateDisplayReceivedEloReward : AStateDisplayReceivedMessages<PlayerMailbox.MessageReceivedEloReward>
	{
		protected override List<ItemRef> getRewards(PlayerMailbox.MessageReceivedEloReward msg)
		{
			return msg.rewards;
		}

		protected override void setupTexts(PlayerMailbox.MessageReceivedEloReward msg)
		{
			viewRewards.titleBig1 = Model.Common.GetText("mailbox.title.receive.reward");
			viewRewards.titleBig2 = string.Empty;
		}
	}
}
