/*
 * Shows rewards received from watching ads. The titles come from fixed localized text keys. Moving
 * to the next reward replaces this state with a new StateAdReward that holds the remaining
 * messages.
 */
using System.Collections.Generic;
using Gui;
using Locations;
using Model;


namespace GameStates
{
    using Mailbox;


    public class StateAdReward : AStateDisplayReceivedRewards<PlayerMailbox.MessageReceivedAdReward>
    {
        PlayerMailbox.MessageReceivedAdReward msg;

        public StateAdReward()
        {

        }

        protected override void setupTexts(PlayerMailbox.MessageReceivedAdReward msg)
        {
            // Stores the message, although the two text keys shown here do not depend on it.
            this.msg = msg;
            string title = Common.GetText("rewarded.ads.title");

            string desc = Common.GetText("rewarded.ads.description");
            viewRewards.titleBig1 = title;
            viewRewards.titleBig2 = desc;
        }

        /// <summary>
        /// setState replaces the current state instead of stacking a new one, so the stack does not
        /// grow as rewards are stepped through.
        /// </summary>
        protected override void onNextReward(List<PlayerMailbox.MessageReceivedAdReward> msgs)
        {
            // pop this
            setState<StateAdReward>(new StartParameterStateDisplayReceivedRewards<PlayerMailbox.MessageReceivedAdReward>
            {
                messages = msgs
            });
        }
    }
}
