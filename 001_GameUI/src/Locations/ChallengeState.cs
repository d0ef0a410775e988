using System.Collections.Generic;
using UnityEngine;
using ClientConnection.EnumTypes;

namespace Locations
{
	/// <summary>
	/// A location's challenge as the server last sent it: its state, its tasks with their states,
	/// the milestones reached. The deadline is kept for all challenges in the static fields.
	/// </summary>
	public class ChallengeState
	{
		/// <summary>
		/// When (Time.realtimeSinceStartup) the challenges are to be refreshed from the server.
		/// </summary>
		public static float deadlineTs;
		public static bool deadlineRefreshSent;

		/// <summary>
		/// Set when a new challenge was just started and its shield is still to be shown.
		/// </summary>
		public static bool newChallenge;

		public int locationId;
		public EChallengeState state;
		public Missions.Task[] tasks;
		public int milestone;
		public int revealedTaskId;
		public int remainingTime;
		public List<bool> skippedMilestones;
		public bool challengeSuccessSeen;

		public ChallengeState(ClientConnection.ChallengeState msg)
		{
			updateFromServer(msg);
		}

		/// <summary>
		/// Takes the server's state of the challenge. The tasks are looked up in Task.allTasks
		/// and take the states the message gives; the deadline starts again.
		/// </summary>
		public void updateFromServer(ClientConnection.ChallengeState msg)
		{
			locationId = msg.locationId;
			state = (EChallengeState)msg.challengeState;
			milestone = msg.milestone;
			revealedTaskId = msg.revealedTaskId;
			remainingTime = msg.remainingTime;
			skippedMilestones = msg.skippedMilestones != null ? new List<bool>(msg.skippedMilestones) : null;

			var taskList = new List<Missions.Task>();
			if (msg.tasks != null)
			{
				foreach (var taskState in msg.tasks)
				{
					Missions.Task task;
					if (Missions.Task.allTasks.TryGetValue(taskState.idTask, out task))
					{
						task.state = (MissionNodeState)taskState.state;
						task.ActionsAccomplished = taskState.actionsAccomplished;
						taskList.Add(task);
					}
					else
					{
						Log.Warning("Challenge task not found: " + taskState.idTask);
					}
				}
			}
			tasks = taskList.ToArray();

			deadlineTs = Time.realtimeSinceStartup + remainingTime;
		}

		/// <summary>
		/// The tasks are no longer this challenge's once it is replaced.
		/// </summary>
		public void dispose()
		{
			tasks = new Missions.Task[0];
		}

		/// <summary>
		/// False for the pre-challenge states.
		/// </summary>
		public bool isChallenge()
		{
			return state >= EChallengeState.BEFORE_REVEAL;
		}

		/// <summary>
		/// False once the challenge has ended (skipped, succeeded or failed).
		/// </summary>
		public bool isAvailable()
		{
			return state != EChallengeState.SKIPPED_END && state != EChallengeState.SUCCESS_END && state != EChallengeState.FAILURE_END;
		}

		public bool hasRewardsToCollect()
		{
			return state == EChallengeState.PRE_BEFORE_TASK_REWARD || state == EChallengeState.BEFORE_MILESTONE_REWARD;
		}

		public int numAccomplishedTasks()
		{
			int count = 0;
			foreach (var task in tasks)
			{
				if (task.state == MissionNodeState.ACCOMPLISHED)
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// The first active task, or null.
		/// </summary>
		public Missions.Task getActiveTask()
		{
			foreach (var task in tasks)
			{
				if (task.state == MissionNodeState.ACTIVE)
				{
					return task;
				}
			}
			return null;
		}

		/// <summary>
		/// The revealed task, or null.
		/// </summary>
		public Missions.Task getRevealedTask()
		{
			foreach (var task in tasks)
			{
				if (task.Id == revealedTaskId)
				{
					return task;
				}
			}
			return null;
		}

		/// <summary>
		/// The task being played: the active one, else the revealed one.
		/// </summary>
		public Missions.Task getCurrentTask()
		{
			var task = getActiveTask();
			return task != null ? task : getRevealedTask();
		}

		public string getName()
		{
			return Model.Common.GetText(isChallenge() ? "challenge.main.title" : "prechallenge.main.title");
		}

		public string getDescription()
		{
			return Model.Common.GetText(isChallenge() ? "challenge.main.description" : "prechallenge.main.description");
		}

		/// <summary>
		/// The chest among the location's challenge rewards of the given milestone (1 based; a
		/// number past the last gives the last); null when there is none.
		/// </summary>
		public Items.Chest getChestReward(int milestoneNumber)
		{
			var rewards = Location.Dictionary[locationId].challengeRewards;
			if (rewards == null || rewards.Count == 0)
			{
				return null;
			}
			int index = System.Math.Min(System.Math.Max(milestoneNumber - 1, 0), rewards.Count - 1);
			foreach (var itemRef in rewards[index].list)
			{
				var chest = itemRef.Item as Items.Chest;
				if (chest != null)
				{
					return chest;
				}
			}
			return null;
		}
	}
}
