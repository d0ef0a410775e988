/*
 * Renders one task row of a finish summary. The constructor wraps each injected prize prefab in a
 * ViewFHPrizeSlot. Assigning taskState then sets the description, the level icon and either the
 * success or the failure look, and finally fills the slots with the task's sorted rewards, marked
 * as earned or not. A null task state gives an empty description, no level icon and the failure
 * look with every prize slot hidden.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Gui
{
	public class ViewFHTaskSummary : ViewBase<ViewConnectorFHTaskSummary>
	{
		private List<Items.ItemRef> m_rewards = new List<Items.ItemRef>();

		private ViewFHPrizeSlot[] m_prizesSlots;

		private Missions.TaskState m_taskState;

		public ViewFHTaskSummary(ViewConnectorFHTaskSummary vct) : base(vct)
		{
			// Slots are built once, in the same order as connector.prizes, so renderPrizes can
			// index both arrays alike; each injected instance must already exist at this point.
			this.m_prizesSlots = new ViewFHPrizeSlot[this.connector.prizes.Length];
			int slot = 0;
			InjectPrefab[] prizes = this.connector.prizes;
			for (int i = 0; i < prizes.Length; i++)
			{
				InjectPrefab injectPrefab = prizes[i];
				this.m_prizesSlots[slot++] = new ViewFHPrizeSlot(injectPrefab.injectedInstance.GetComponent<ViewConnectorFHPrizeSlot>());
			}
		}

		public Missions.TaskState taskState
		{
			get
			{
				return this.m_taskState;
			}
			set
			{
				this.m_taskState = value;
				this.setupTask();
			}
		}

		private void setupTask()
		{
			if (this.m_taskState != null)
			{
				this.connector.description.text = this.m_taskState.task.Name;
				this.setupIcon();
				// Only ACCOMPLISHED counts as success; any other state gets the failure look.
				if (this.taskState.state == ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED)
				{
					this.success();
				}
				else
				{
					this.failure();
				}
			}
			else
			{
				this.connector.description.text = string.Empty;
				this.setupIcon();
				this.failure();
			}
		}

		private void setupIcon()
		{
			// Every level icon is hidden first, so at most one stays visible. The switch picks
			// index 1 for silver, 2 for gold and 0 for any other value, including null.
			for (int i = 0; i < this.connector.taskLevelIcon.Length; i++)
			{
				this.connector.taskLevelIcon[i].gameObject.SetActive(false);
			}
			if (this.m_taskState != null)
			{
				switch (this.m_taskState.task.m_icon)
				{
				case "silver":
					this.connector.taskLevelIcon[1].gameObject.SetActive(true);
					break;
				case "gold":
					this.connector.taskLevelIcon[2].gameObject.SetActive(true);
					break;
				default:
					this.connector.taskLevelIcon[0].gameObject.SetActive(true);
					break;
				}
			}
		}

		private void success()
		{
			this.connector.description.color = new Color(0.6f, 0.894f, 0.051f);
			this.connector.successIcon.gameObject.SetActive(true);
			this.connector.failureIcon.gameObject.SetActive(false);
			this.connector.bgLeft.sprite = this.connector.bgLeftSuccess;
			this.connector.bgRight.sprite = this.connector.bgRightSuccess;
			this.setupPrizes(true);
		}

		private void failure()
		{
			this.connector.description.color = new Color(1f, 1f, 1f);
			this.connector.successIcon.gameObject.SetActive(false);
			this.connector.failureIcon.gameObject.SetActive(true);
			this.connector.bgLeft.sprite = this.connector.bgLeftFailure;
			this.connector.bgRight.sprite = this.connector.bgRightFailure;
			this.setupPrizes(false);
		}

		private void setupPrizes(bool success)
		{
			// Clearing first keeps the rewards of an earlier task out of this one; a null task
			// leaves the list empty.
			this.m_rewards.Clear();
			if (this.taskState != null)
			{
				this.m_rewards.AddRange(this.taskState.task.rewards);
			}
			this.m_rewards.Sort(delegate(Items.ItemRef x, Items.ItemRef y)
			{
				return Items.PrizesSortHelper.compareItems(x, y);
			});
			this.renderPrizes(success);
		}

		private void renderPrizes(bool success)
		{
			int slotCount = this.connector.prizes.Length;
			// Rewards beyond the slot count are dropped. With 5 rewards and 3 slots, the three
			// slots show the first three sorted rewards; with 2 rewards, slot 2 is hidden.
			int shownCount = Mathf.Min(this.m_rewards.Count, slotCount);
			int i;
			for (i = 0; i < shownCount; i++)
			{
				this.m_prizesSlots[i].setItemRef(this.m_rewards[i], success);
				this.m_prizesSlots[i].setTooltip(this.m_rewards[i].Item.Name);
				this.m_prizesSlots[i].visible = true;
			}
			for (int j = i; j < slotCount; j++)
			{
				this.m_prizesSlots[j].visible = false;
			}
		}
	}
}
