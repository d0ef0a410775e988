using System.Collections.Generic;
using Items;
using Mailbox;

namespace GameStates
{
	public class StartParameterStateDisplayTournamentRewards : StartParameterStateDisplayReceivedMessages<PlayerMailbox.MessageReceivedTournamentRewards>
	{
	}

	/// <summary>
	/// Shows the tournament rewards received in the mailbox, one message at a time.
	/// </summary>
	public class StateDisplayReceivedTournamentRewards : AStateDisplayReceivedMessages<PlayerMailbox.MessageReceivedTournamentRewards>
	{
		protected override List<ItemRef> getRewards(PlayerMailbox.MessageReceivedTournamentRewards msg)
		{
			return msg.rewards;
		}

		protected override void setupTexts(PlayerMailbox.MessageReceivedTournamentRewards msg)
		{
			viewRewards.titleBig1 = Model.Common.GetText("mailbox.title.receive.tournament.reward");
			viewRewards.titleBig2 = Model.Common.GetText("mailbox.tournament.description.of.rewards");
		}
	}
}
