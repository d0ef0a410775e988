/*
 * Tracks one achievement category's tasks and their progress as the server reports it. Tasks holds
 * every known task by id, and updateState rebuilds activeTasks and accomplished from a state
 * message while recording claimed flags by task id. The state property and calculateProgress count
 * only active tasks. countRewards compares accomplished entries with claimed flags. The static
 * Dictionary holds categories by int key, and findByXmlId scans it by Xmlid.
 */
namespace Achievements
{
    using Missions;
    using StartNewQuest;
    using System.Collections.Generic;

    public class AchievementCategory : MissionNode
    {
        public static Dictionary<int, AchievementCategory> Dictionary = new Dictionary<int, AchievementCategory>();

        public Requirements requirements;
        public List<Items.Rewards> rewards = new List<Items.Rewards>();

        public Dictionary<int, Task> Tasks = new Dictionary<int, Task>();
        public Dictionary<int, Task> activeTasks = new Dictionary<int, Task>();

        public Dictionary<Task, int> accomplished = new Dictionary<Task, int>();
        public Dictionary<int, bool> rewardsClaimed = new Dictionary<int, bool>();

        public override ClientConnection.EnumTypes.MissionNodeState state
        {
            get
            {
                int current;
                int total;
                this.calculateProgress(out current, out total);
                // Example: 3 of 5 active tasks accomplished gives state 0, and 5 of 5 gives
                // ACCOMPLISHED. With no active tasks, 0 equals 0, so it also reports ACCOMPLISHED.
                return (current != total) ? 0 : ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED;
            }
            // Assignments are ignored, because the value is always computed from the active tasks.
            set
            {
            }
        }

        public static AchievementCategory findByXmlId(string xmlid)
        {
            // A null or empty id returns null without the warning that an unmatched id logs.
            if (string.IsNullOrEmpty(xmlid))
            {
                return null;
            }
            foreach (AchievementCategory category in Dictionary.Values)
            {
                if (category.Xmlid == xmlid)
                {
                    return category;
                }
            }
            Log.Warning("Missing AchievementCategory with xmlid " + xmlid);
            return null;
        }

        public bool isRewardClaimed(int taskId)
        {
            bool result;
            // A task with no recorded flag counts as unclaimed.
            return this.rewardsClaimed.TryGetValue(taskId, out result) ? result : false;
        }

        public int countRewards()
        {
            int claimed = 0;
            foreach (bool isClaimed in this.rewardsClaimed.Values)
            {
                if (isClaimed)
                {
                    claimed++;
                }
            }
            // Example: 4 accomplished and 1 true flag gives 3. updateState never clears
            // rewardsClaimed, so flags from earlier messages still count.
            return (this.accomplished.Count - claimed);
        }

        public void calculateProgress(out int accomplishedTasks, out int totalTasks)
        {
            accomplishedTasks = 0;
            totalTasks = 0;
            foreach (Task task in this.activeTasks.Values)
            {
                accomplishedTasks = accomplishedTasks + ((task.state != ClientConnection.EnumTypes.MissionNodeState.ACCOMPLISHED) ? 0 : 1);
                totalTasks++;
            }
        }

        public void updateState(ClientConnection.AchievementCategoryStateMessage qsm)
        {
            // Clearing first drops tasks that the new message omits. Ids the message sends that
            // are missing from Tasks are skipped.
            this.activeTasks.Clear();
            foreach (ClientConnection.TaskStateMessage message in qsm.tasks)
            {
                if (this.Tasks.ContainsKey(message.idTask))
                {
                    Task task = this.Tasks[message.idTask];
                    task.state = (ClientConnection.EnumTypes.MissionNodeState) message.state;
                    task.ActionsAccomplished = message.actionsAccomplished;
                    this.activeTasks[task.Id] = task;
                }
            }
            this.accomplished.Clear();
            // A null list leaves accomplished empty after the Clear above.
            if (qsm.accomplished != null)
            {
                foreach (ClientConnection.AchievementCategoryStateMessage.AccomplishedAchievement accomplished in qsm.accomplished)
                {
                    // This looks up Tasks directly, so an unknown id throws KeyNotFoundException.
                    // A task listed twice makes Add throw.
                    this.accomplished.Add(this.Tasks[accomplished.idAchievement], accomplished.timestamp);
                    this.rewardsClaimed[accomplished.idAchievement] = accomplished.rewardClaimed;
                }
            }
        }
    }
}
