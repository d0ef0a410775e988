/*
 * Shows the single duel-rewards bar: the rating range, progress ticks, reward icons and a
 * countdown. A static instance is created only when rewards exist and is refreshed by later calls.
 * Redrawing is skipped unless the duel manager's progress value has changed since the last draw.
 */
using BasicTypes;
using GameSettings;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Gui
{
	public class ViewDuelRewards : ViewBase<ConnectorDuelRewards>
	{
		private ViewTimer timer;
		/// <summary>
		/// The one live bar. dispose clears it so the next createOrRefresh builds a new one.
		/// </summary>
		private static ViewDuelRewards instance;
		private float prevRightSpace;
        private int previousProgress = -1;

        private ViewDuelRewards(UnityAction onInfoClick = null, bool moveLeft = false) : base("GUI/Duels/DuelRewards", GuiUtils.SortLayer.OVER_MAIN, null)
		{
			connector.infoButton.gameObject.SetActive(onInfoClick != null);
			if (onInfoClick != null)
			{
				connector.infoButton.onClick.AddListener(onInfoClick);
			}
			// reset must come before update, because it records previousProgress; the timer must
			// exist before update, which writes to it.
			reset ();
			timer = new ViewTimer(connector.timer);
			update (moveLeft);

		}
		
        /// <summary>
        /// Creates the bar only when none exists and the duel manager has at least one reward;
        /// otherwise it refreshes the existing one. It may return null when there are no rewards.
        /// </summary>
        public static ViewDuelRewards createOrRefresh(UnityAction onInfoClick = null, bool moveLeft = false)
		{
            if (instance == null && Model.GameContext.Get.duelManager.eloRewards.Count > 0)
            {
                instance = new ViewDuelRewards(onInfoClick, moveLeft);
            }
            if (instance != null)
            {
                instance.update(moveLeft);
            }
            return instance;
        }
		
		public override void dispose ()
		{
			instance = null;
			base.dispose();		
		}

        private void reset() {
            Duels.DuelManager dm = Model.GameContext.Get.duelManager;

            // For example min 1200 and max 1500 gives "1200-1500"; a max of 0 or less gives
            // ">1200".
            if (dm.eloRewardMax > 0)
            {
                connector.textInfo.text = "" + dm.eloRewardMin + "-" + dm.eloRewardMax;
            }
            else {
                connector.textInfo.text = ">" + dm.eloRewardMin;
            }

            // Ticks light up at progress 1, 3 and 5.
            connector.ticks[0].SetActive(dm.eloRewardsProgress >= 1);
            connector.ticks[1].SetActive(dm.eloRewardsProgress >= 3);
            connector.ticks[2].SetActive(dm.eloRewardsProgress >= 5);

            // Progress 2 turns on greens[0] and greens[1] and hides the rest.
            for (int i = 0; i < connector.greens.Length; ++i)
            {
                connector.greens[i].gameObject.SetActive(dm.eloRewardsProgress > i);
            }

            // Reads eloRewards by the icon slot index, so the manager must hold at least as many
            // rewards as there are icon slots.
            for (int i = 0; i < connector.icons.Length; i++)
            {
                Items.ItemRef rew = dm.eloRewards [i];
                // Perks use the perk mini-slot widget, and any other item uses a plain icon. Only
                // one of the two is active per slot.
                if (rew.Item is Items.Perk)
                {
                    connector.perks [i].gameObject.SetActive (true);
                    connector.icons [i].gameObject.SetActive (false);
                    ConnectorPerkMiniSlot perk = connector.perks [i].getComponentFromInstance<ConnectorPerkMiniSlot> ();
                    perk.fill (rew.Item as Items.Perk, true);
                }
                else
                {
                    connector.perks [i].gameObject.SetActive (false);
                    connector.icons [i].gameObject.SetActive (true);
                    connector.icons [i].path = rew.Item.getPathToMainIcon ();
                }
                connector.amounts [i].text = ""+rew.Amount;
            }

            previousProgress = dm.eloRewardsProgress;
        }
		
        private void update(bool moveLeft)
        {
            Duels.DuelManager dm = Model.GameContext.Get.duelManager;
            // Redraws only when progress has moved since the last reset, so repeated refreshes
            // just update the timer.
            if (previousProgress != dm.eloRewardsProgress)
            {
                reset();
            }

            // Seconds left is the reward timeout minus the current UTC timestamp.
            timer.seconds = dm.eloRewardsTimeout - TimeStamp.getNowUTS();

            // Copies the anchors and offsets of the left placeholder onto the bar. Passing false
            // leaves the bar where it is and does not move it back.
            if (moveLeft)
            {
                connector.bar.anchorMin = connector.leftBarPosition.anchorMin;
                connector.bar.anchorMax = connector.leftBarPosition.anchorMax;
                connector.bar.offsetMin = connector.leftBarPosition.offsetMin;
                connector.bar.offsetMax = connector.leftBarPosition.offsetMax;
            }
        }

		
	}   /* class DuelRewards */

} /* namespace Gui */
