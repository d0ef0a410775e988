/*
 * Builds the daily-quest window: it binds each card connector to a task, wires the hunt buttons,
 * fills the shared reward strip and then reveals the tasks one card at a time. setupNextTask walks
 * the cards by m_currentTask; when a task's state moved forward since the stored one it plays a
 * flash and continues from the flash animation's end callback, otherwise it recurses straight to
 * the next card, and after the last card finishSetup shows the accomplished count. The static
 * m_tasksStatuses map outlives the view, so states stored by an earlier window decide which cards
 * flash or rotate.
 */
using System.Collections.Generic;
using ClientConnection;
using Missions;

using UnityEngine;
using UnityEngine.UI;
using EnumTypes = ClientConnection.EnumTypes;
using Task = Missions.Task;

namespace Gui
{
using System;

public class ViewDailyQuest : ViewBase<ConnectorDailyQuest>
{
	private const string					DAILY_QUEST_FLASH_TRIGGER = "DailyQuest";
    private const string                    DAILY_QUEST_FLASH_ANIMATION = "DailyQuestFlash 1";
	private const string                    DAILY_QUEST_ROTATE_ACCOMPLISHED = "Finish";
    private        DailyQuest.DailyQuestState  questState;
	private        ViewTimer                   timer;
	private        ConnectorDailyQuestTask[]   tasks;
	public delegate void OnClickTask(Task task);
	private        bool m_animatorsPaused;
	/// <summary>
	/// Counted by setupNextTask and shown by finishSetup.
	/// </summary>
	private int m_accomplishedTasks = 0;
	private int m_currentTask = 0;

	public ViewDailyQuest(DailyQuest.DailyQuestState questState, OnClickTask onClickTask)
		: base("GUI/DailyQuest/dailyQuest", GuiUtils.SortLayer.MAIN)
	{
		// With fewer than three tasks construction stops here, so questState, timer and tasks stay
		// null; the card loop below also reads currentTasks by card index.
		if (questState.currentTasks.Count < 3)
		{
			Log.Error("missing daily tasks that meet requirements, you need at least one brown, one silver and one gold");
			return;
		}

		this.questState = questState;
		timer           = new ViewTimer(connector.timer);

		// fill tasks
		tasks = new ConnectorDailyQuestTask[connector.cards.Length];
		for (int i = 0; i < connector.cards.Length; i++)
		{
			tasks[i] = connector.cards[i].injectedInstance.GetComponent<ConnectorDailyQuestTask>();
			tasks[i].imageCardBack.sprite = connector.dailyQuestCardIcons[i];
			tasks[i].imageMiniCardBack.sprite = connector.dailyQuestCardIcons[i];
			Task localTask = questState.currentTasks[i];
			// A per-iteration local is captured, so each button reports its own task instead of
			// whatever a shared loop variable holds when clicked.
			tasks[i].buttonHunt.onClick.AddListener(delegate { onClickTask(localTask); });
			// Cards start with the unaccomplished look; setupNextTask applies their real state
			// afterwards.
			tasks[i].fillUnaccomplished(questState.currentTasks[i]);
		}

		// fill rewards
		int global_index = 0;
		// Random rewards take the first slots and item rewards follow, e.g. two random rewards and
		// one item fill slots 0, 1 and 2; connector.rewards must have room for both lists.
		for (int i = 0; i < questState.currentRewardSet.randomRewards.Count; i++)
		{
			Items.RandomReward itemRef = questState.currentRewardSet.randomRewards[i];
			connector.rewards[global_index].set(itemRef.m_quantity, itemRef.getSprite());
			global_index++;
		}
        
		for (int i = 0; i < questState.currentRewardSet.list.Count; i++)
		{
			Items.ItemRef itemRef = questState.currentRewardSet.list[i];
			connector.rewards[global_index].fill(itemRef);
			global_index++;
		}

		// setup single task info
		m_currentTask = 0;
		setupNextTask();

		// Flash animators are frozen right after the reveal starts, so a flash triggered by
		// setupNextTask does not advance until unpauseTaskAnimators runs.
		pauseTaskAnimators();
	}
    
	// keep tasks states among game visits
	private static Dictionary<int, EnumTypes.MissionNodeState> m_tasksStatuses = new Dictionary<int, EnumTypes.MissionNodeState>();

	/// <summary>
	/// Restores speed 1 on each card's first flash animator only; the flag makes repeated calls do
	/// nothing.
	/// </summary>
	public void unpauseTaskAnimators()
	{
		if (m_animatorsPaused != false)
		{
			foreach (ConnectorDailyQuestTask connector in this.tasks)
			{
				connector.flashAnimator1.speed = 1.0f;
			}
			m_animatorsPaused = false;
		}
	}

	private void pauseTaskAnimators()
	{
		if (m_animatorsPaused == false)
		{
			foreach (ConnectorDailyQuestTask connector in this.tasks)
			{
				connector.flashAnimator1.speed = 0.0f;
			}
			m_animatorsPaused = true;
		}
	}

	/// <summary>
	/// Example: with nothing stored and cards ACTIVE, ACCOMPLISHED, UNACCOMPLISHED, card 0 flashes
	/// and waits; after the flash, card 1 counts as accomplished and rotates but does not flash,
	/// recursion fills card 2, and finishSetup shows "1/".
	/// </summary>
	private void setupNextTask()
	{
		if (m_currentTask >= connector.cards.Length)
		{
			finishSetup();
			return;
		}

		Task task = questState.currentTasks[m_currentTask];
		tasks[m_currentTask].fill(task, m_currentTask);

		if (task.state == EnumTypes.MissionNodeState.ACCOMPLISHED)
		{
			m_accomplishedTasks++;

			if (shouldRotateAccomplished(m_currentTask, task.state))
			{
				playTaskAccomplished(m_currentTask);
			}
		}

		if (shoudPlayFlash(m_currentTask, task.state))
		{
			playTaskFlash(m_currentTask);
			updateTaskStatus(m_currentTask, task.state);
			// The index advances before the flash ends, so the end callback resumes with the next
			// card.
			m_currentTask++;
		}
		else
		{
			// The state is stored before moving on, so the next window built compares against it.
			updateTaskStatus(m_currentTask, task.state);
			m_currentTask++;
			setupNextTask();
		}
	}

	/// <summary>
	/// Flashes on a forward step from the stored state (ACTIVE to ACCOMPLISHED, or UNACCOMPLISHED
	/// to ACTIVE), or when nothing is stored and the task is ACTIVE; an unchanged state never
	/// flashes.
	/// </summary>
	private bool shoudPlayFlash(int taskIndex, EnumTypes.MissionNodeState currentStatus)
	{
		EnumTypes.MissionNodeState storedTaskStatus;
		if (m_tasksStatuses.TryGetValue(taskIndex, out storedTaskStatus))
		{
			if (storedTaskStatus == EnumTypes.MissionNodeState.ACTIVE && currentStatus == EnumTypes.MissionNodeState.ACCOMPLISHED
			    ||
			    storedTaskStatus == EnumTypes.MissionNodeState.UNACCOMPLISHED && currentStatus == EnumTypes.MissionNodeState.ACTIVE)
			{
				return true;
			}
		}
		else if (currentStatus == EnumTypes.MissionNodeState.ACTIVE)
		{
			return true;
		}

		return false;
	}

    // taska has to be accomplished + it was accomplished after the app start
	private bool shouldRotateAccomplished(int taskIndex, EnumTypes.MissionNodeState currentStatus)
	{
		EnumTypes.MissionNodeState storedTaskStatus;
		// With no stored state any accomplished task rotates; with one, only an ACTIVE to
		// ACCOMPLISHED change does.
		if (m_tasksStatuses.TryGetValue(taskIndex, out storedTaskStatus))
		{
			if (storedTaskStatus == EnumTypes.MissionNodeState.ACTIVE && currentStatus == EnumTypes.MissionNodeState.ACCOMPLISHED)
			{
				return true;
			}
		}
		else if (currentStatus == EnumTypes.MissionNodeState.ACCOMPLISHED)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Removes any entry under taskIndex and adds the new state under m_currentTask; both callers
	/// pass m_currentTask, so the entry is replaced, and Dictionary.Add would throw if the key were
	/// still present.
	/// </summary>
	private void updateTaskStatus(int taskIndex, EnumTypes.MissionNodeState currentStatus)
	{
		if (m_tasksStatuses.ContainsKey(taskIndex))
		{
			m_tasksStatuses.Remove(taskIndex);
		}
		m_tasksStatuses.Add(m_currentTask, currentStatus);
	}

	/// <summary>
	/// Below three accomplished tasks the label shows a count such as "2/"; at three or more the
	/// progress panel is hidden.
	/// </summary>
	private void finishSetup()
	{
		if (m_accomplishedTasks < 3)
		{
			connector.progress.text = m_accomplishedTasks +"/";
		}
		else
		{
			connector.progressPanel.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Out-of-range indexes are ignored. Both flash animators are enabled and triggered, and the
	/// end of the first one's flash animation calls setupNextTask to continue the chain.
	/// </summary>
	private void playTaskFlash(int taskIndex)
	{
		if (taskIndex < 0 || taskIndex >= tasks.Length)
		{
			return;
		}

		tasks[taskIndex].flashAnimator1.enabled = true;
		tasks[taskIndex].flashAnimator1.SetTrigger(DAILY_QUEST_FLASH_TRIGGER);
        
		tasks[taskIndex].flashAnimator2.enabled = true;
		tasks[taskIndex].flashAnimator2.SetTrigger(DAILY_QUEST_FLASH_TRIGGER);

		AnimationsHelper.addAnimationEndCallback(tasks[taskIndex].flashAnimator1, DAILY_QUEST_FLASH_ANIMATION, setupNextTask);
	}

	private void playTaskAccomplished(int taskIndex)
	{
		if (taskIndex < 0 || taskIndex >= tasks.Length)
		{
			return;
		}

		tasks[taskIndex].cardFlow.SetTrigger(DAILY_QUEST_ROTATE_ACCOMPLISHED);
	}

	/// <summary>
	/// Copies the quest's remaining time into the timer; does nothing when construction stopped
	/// early and no timer exists.
	/// </summary>
	public void updateTimer()
	{
		if (timer != null)
		{
			timer.seconds = questState.timeLeft;
		}
	}
}
}
