/*
 * Shows received challenge reward messages under localized title and description texts. setupTexts
 * keeps the message so that onStateExit can dispatch a milestone-reward event for its location.
 * onNextReward replaces this state with a fresh instance for the remaining messages.
 */
using UnityEngine;
using System.Collections.Generic;
using Gui;
using ClientConnection;
using Model;


namespace GameStates
{
	public class StateDisplayChallengeRewards : AStateDisplayReceivedRewards<Mailbox.PlayerMailbox.MessageReceivedChallengeReward>
	{
	    Mailbox.PlayerMailbox.MessageReceivedChallengeReward msg;

		protected override void setupTexts(Mailbox.PlayerMailbox.MessageReceivedChallengeReward msg)
		{
		    this.msg = msg;
			
			string title = Model.Common.GetText("challenge.reward.title", null);
			string description = Model.Common.GetText("challenge.reward.description", null);
			
			viewRewards.titleBig1 = title;
			viewRewards.titleBig2 = description;
		}

        protected override void onStateExit()
        {
            Model.GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_ChallengeMilestoneRewardReceived() { locationId = msg.locationId });
        }

		protected override void onNextReward(List<Mailbox.PlayerMailbox.MessageReceivedChallengeReward> msgs)
		{
			setState<StateDisplayChallengeRewards>(new StartParameterStateDisplayReceivedRewards<Mailbox.PlayerMailbox.MessageReceivedChallengeReward>() {
				messages = msgs
			}, false);
		}
	}
}
