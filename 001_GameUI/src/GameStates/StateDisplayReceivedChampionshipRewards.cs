using System.Collections.Generic;
using Items;
using Mailbox;

namespace GameStates
{
	public class StartParameterStateDisplayChampionshipRewards : StartParameterStateDisplayReceivedMessages<PlayerMailbox.MessageReceivedChampionshipRewards>
	{
	}

	/// <summary>
	/// Shows the championship rewards received in the mailbox, with the cup won, one message at a time.
	/// </summary>
	public class StateDisplayReceivedChampionshipRewards : AStateDisplayReceivedMessages<PlayerMailbox.MessageReceivedChampionshipRewards>
	{
		protected override List<ItemRef> getRewards(PlayerMailbox.MessageReceivedChampionshipRewards msg)
		{
			return msg.rewards;
		}

		protected override void setupTexts(PlayerMailbox.MessageReceivedChampionshipRewards msg)
		{
			viewRewards.titleBig1 = Model.Common.GetText("mailbox.title.receive.reward");
			viewRewards.titleBig2 = Model.Common.GetText("mailbox.championship.description.of.rewards");
			viewRewards.cup = msg.cup;
		}
	}
}
