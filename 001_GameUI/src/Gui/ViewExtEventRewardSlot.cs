/*
 * Row for one score reward of an event, listing its item and random prizes next to a claim button.
 * It keeps the score it was built with. refresh() compares that score with the reward's points and
 * the event state's received list to show one of three states: claimable, already received or
 * locked. A claim click sends CLAIM_REWARD with the event id and the reward's points, then
 * disables the button.
 */
using System;
using UnityEngine;
using Model;
using Items;
using UnityEngine.UI;

namespace Gui
{
	public class ViewExtEventRewardSlot : ViewBase<ConnectorExtEventRewardSlot>
	{
        private int eventId;
		private Action<ViewExtEvent.UserAction> onUserAction;
		private uint currentScore;
		private ExtEvents.ExtEventReward reward;

        public ViewExtEventRewardSlot(int eventId, uint currentScore, ExtEvents.ExtEventReward reward, RectTransform parent, Action<ViewExtEvent.UserAction> onUserAction)
			: base("GUI/ExtEvents/extEventRewardSlot", GuiUtils.SortLayer.MAIN, parent)
		{
			this.onUserAction = onUserAction;
            this.eventId = eventId;
			this.reward = reward;
			this.currentScore = currentScore;
			refresh();
			connector.score.text = reward.points.ToString();

			int j = 0;
			// j walks the prize slots across both loops, so items fill first and random rewards
			// follow. Example: 3 slots, 2 items and 2 random rewards leave the second random
			// reward unshown.
			for (int i = 0; i < reward.items.Length && j < connector.slots.Length; i++)
			{
				var slot = connector.slots[j++];
				slot.setItemRef(reward.items[i], false);
				slot.gameObject.SetActive(true);
			}

			for (int i = 0; i < reward.randomRewards.Length && j < connector.slots.Length; i++)
			{
				var slot = connector.slots[j++];
				slot.setRandomizedPrize(reward.randomRewards[i]);
				slot.gameObject.SetActive(true);
			}

			for (int i = j; i < connector.slots.Length; i++)
			{
				var slot = connector.slots[i];
				slot.gameObject.SetActive(false);
			}
		}

		public void refresh()
		{
            var eventState = GameContext.Get.extEventsManager.getState(eventId);
			connector.rewardReceivedText.gameObject.SetActive(false);
			connector.shadow.SetActive(true);
			if (reward.points.Value <= currentScore && !eventState.receivedRewards.Contains(reward.points.Value))
			{
				// Removing before adding keeps a single listener when refresh() runs more than
				// once.
				connector.claimBtn.onClick.RemoveListener(onClaimClick);
				connector.claimBtn.onClick.AddListener(onClaimClick);
				connector.claimBtn.interactable = true;
				connector.shadow.SetActive(false);
			}
			else if (reward.points.Value <= currentScore)
			{
				connector.claimBtn.gameObject.SetActive(false);
				connector.rewardReceivedText.gameObject.SetActive(true);
			}
			else
			{
				// The score is below the reward's points, so the button is greyed out and not
				// clickable.
				connector.btnGrayscale.grayscale = 1;
				connector.claimBtn.interactable = false;
				connector.shadow.SetActive(false);
			}
		}

		private void onClaimClick()
		{
			onUserAction(new ViewExtEvent.UserAction(ViewExtEvent.UserAction.EAction.CLAIM_REWARD){eventId = eventId, score = reward.points.Value});
			connector.claimBtn.interactable = false;
		}
	}
}
