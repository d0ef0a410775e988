/*
 * Shows the reward screen for external event reward messages, filling the title and description
 * from localized texts and handing any remaining messages to a fresh instance of the same state.
 */
using System;
using System.Collections.Generic;
using Gui;
using Mailbox;
using Model;

namespace GameStates
{
	internal class StateDisplayExtEventReward : AStateDisplayReceivedRewards<PlayerMailbox.MessageReceivedExtEventReward>
	{
		private PlayerMailbox.MessageReceivedExtEventReward msg;

		protected override void setupTexts(PlayerMailbox.MessageReceivedExtEventReward msg)
		{
			this.msg = msg;
			string title;
			string desc;
			// A nonzero position means a ranked reward, and {position} is filled into both texts,
			// so position 3 gives text containing "3". Zero falls back to the generic claim texts.
			if (msg.position != 0)
			{
				title = Model.Common.GetText("ext.event.reward.title")
					.Replace("{position}", msg.position.ToString());
				desc = Model.Common.GetText("ext.event.reward.description")
					.Replace("{position}", msg.position.ToString());
			}
			else
			{
				title = Model.Common.GetText("ext.event.reward.claim.title");
				desc = Model.Common.GetText("ext.event.reward.claim.description");
			}
			viewRewards.titleBig1 = title;
			viewRewards.titleBig2 = desc;
		}

		protected override void onStateExit()
		{
			// intentionally empty
		}

		/// <summary>
		/// setState replaces this state rather than pushing on top of it, so each further batch of
		/// messages gets its own new instance.
		/// </summary>
		protected override void onNextReward(List<PlayerMailbox.MessageReceivedExtEventReward> msgs)
		{
			setState<StateDisplayExtEventReward>(
				new StartParameterStateDisplayReceivedRewards<PlayerMailbox.MessageReceivedExtEventReward>
				{
					messages = msgs
				});
		}
	}
}
