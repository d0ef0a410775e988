/*
 * Holds the client's daily quest state. The tasks and rewardSets dictionaries are lookup tables,
 * and refresh resolves a server response against them: it rebuilds currentTasks, picks the current
 * reward set and restarts a local countdown. The UI flags are only ever raised here, so they must
 * already hold every id a response names.
 */
using System.Collections.Generic;
using ClientConnection;
using ClientConnection.EnumTypes;
using BasicTypes;
using Missions;
using Items;
using RewardSet = Items.RewardSet;
using Task = Missions.Task;

namespace DailyQuest
{
public class DailyQuestState
{
    public Dictionary<int, Task> tasks;
    public Dictionary<int, Items.RewardSet> rewardSets;
    
    public List<Task> currentTasks;
    public bool drawAttention;
    public bool animateTaskChange;
    public bool autoOpenWindow;
    public bool isTaskChange;

    public MissionNodeState state;
    
    public RewardSet currentRewardSet;

    private int m_timeLeft;
	private int m_lastNowUTS;
    
    public DailyQuestState()
    {
        tasks = new Dictionary<int, Missions.Task>();
        rewardSets = new Dictionary<int, RewardSet>();
        currentTasks = new List<Task>();
    }
    
    public int timeLeft
    {
        get
        {
			// A zero timer stays zero without reading the clock, so a quest that was never
			// refreshed reports 0.
			if (m_timeLeft == 0)
				return 0;

			int nowUTS = TimeStamp.getNowUTS();
			// Reading consumes elapsed time by subtracting it and then advancing the reference
			// point, so no interval is counted twice. For example, refresh with 100 at clock 1000;
			// a read at 1030 gives 70, and a read at 1040 gives 60.
			int dif = nowUTS - m_lastNowUTS;

			m_timeLeft -= dif;
			m_lastNowUTS += dif;

            return m_timeLeft;
        }
    }
    
    public void dispose()
	{
		// Nothing to do.
	}

	public void refresh(RefreshDailyQuestResponse msg)
	{
		m_timeLeft = msg.timeLeft;
		m_lastNowUTS = TimeStamp.getNowUTS();
		
		currentTasks.Clear();
		if (msg.tasks != null)
			foreach (TaskStateMessage taskState in msg.tasks)
			{
				// The dictionary indexer throws KeyNotFoundException for an id missing from tasks.
				// The Task is changed in place, so tasks and currentTasks share the same
				// instances.
				Task task = tasks[taskState.idTask];
				task.state = (MissionNodeState)taskState.state;
				task.ActionsAccomplished = taskState.actionsAccomplished;
				currentTasks.Add(task);
			}

		// An id of zero or less means no reward set, and the previous currentRewardSet is kept.
		if(msg.idRewardSet > 0)
			currentRewardSet = rewardSets[msg.idRewardSet];

        // Using |= means a false newQuest never clears a flag raised by an earlier refresh.
        autoOpenWindow |= msg.newQuest;
        animateTaskChange |= msg.newQuest;
        drawAttention |= msg.newQuest;
	}
}
}
