using System;
using System.Collections.Generic;
using Model;

namespace Missions
{
	/// <summary>
	/// A task and the state it had (in a quest's result or a record).
	/// </summary>
	public class TaskState
	{
		public Task task;
		public ClientConnection.EnumTypes.MissionNodeState state;
	}

	/// <summary>
	/// Watches the tasks drawn for a hunt. After every local game event it compares each task's
	/// state with the one last seen and tells the listeners about each task that changed.
	/// </summary>
	public class TaskStateObserver
	{
		public class ObservedTask
		{
			public Task task;

			/// <summary>
			/// The state the task had before the change being reported.
			/// </summary>
			public ClientConnection.EnumTypes.MissionNodeState lastMissionState;
		}

		private List<ObservedTask> m_taskStates = new List<ObservedTask>();
		private Action<ObservedTask> m_listeners;
		private bool m_checking;

		/// <summary>
		/// Ids not in Task.allTasks are skipped.
		/// </summary>
		public TaskStateObserver(uint[] taskIds)
		{
			if (taskIds != null)
			{
				foreach (uint taskId in taskIds)
				{
					Task task;
					if (Task.allTasks.TryGetValue((int)taskId, out task))
					{
						m_taskStates.Add(new ObservedTask { task = task, lastMissionState = task.state });
					}
				}
			}
			GameContext.Get.localGameEvents.addListener(onGameEvent);
		}

		public List<ObservedTask> taskStates
		{
			get { return m_taskStates; }
		}

		public void addListener(Action<ObservedTask> listener)
		{
			m_listeners += listener;
		}

		public void removeListener(Action<ObservedTask> listener)
		{
			m_listeners -= listener;
		}

		/// <summary>
		/// Reports each task whose state differs from the one last seen; lastMissionState holds
		/// the old state during the call and the new one after it. Events dispatched by the
		/// listeners themselves do not report the same change again.
		/// </summary>
		public void checkStates()
		{
			if (m_checking)
			{
				return;
			}
			m_checking = true;
			try
			{
				foreach (var observedTask in m_taskStates)
				{
					var currentState = observedTask.task.state;
					if (currentState != observedTask.lastMissionState)
					{
						if (m_listeners != null)
						{
							m_listeners(observedTask);
						}
						observedTask.lastMissionState = currentState;
					}
				}
			}
			finally
			{
				m_checking = false;
			}
		}

		void onGameEvent(GameEvent ev)
		{
			checkStates();
		}

		public void dispose()
		{
			GameContext.Get.localGameEvents.removeListener(onGameEvent);
			m_listeners = null;
		}
	}

	/// <summary>
	/// What the tutorial does while a task is active (server numbers).
	/// </summary>
	public enum TaskTutorialMode
	{
		NONE = 0,
		FORCE_USE_BUFF_SLOW_TIME = 1,
		FORCE_USE_BUFF_X_RAY = 2
	}

	/// <summary>
	/// The tutorial behaviour of a task, from its TaskTutorialMode.
	/// </summary>
	public class TaskTutorialState
	{
		public bool forceUseBuff;
		public ClientConnection.EnumTypes.EquipmentBuffType forceUseBuffType;

		public static TaskTutorialState GetFromMode(TaskTutorialMode? mode)
		{
			var state = new TaskTutorialState();
			if (mode == TaskTutorialMode.FORCE_USE_BUFF_SLOW_TIME)
			{
				state.forceUseBuff = true;
				state.forceUseBuffType = ClientConnection.EnumTypes.EquipmentBuffType.SLOW_TIME;
			}
			else if (mode == TaskTutorialMode.FORCE_USE_BUFF_X_RAY)
			{
				state.forceUseBuff = true;
				state.forceUseBuffType = ClientConnection.EnumTypes.EquipmentBuffType.X_RAY;
			}
			return state;
		}
	}
}
