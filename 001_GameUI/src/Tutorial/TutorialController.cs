/*
 * Plans and runs buff-use tutorial actions for mission tasks. The constructor subscribes to the
 * play state's task observer and plans an action for each task that is already active. Later
 * INACTIVE-to-ACTIVE transitions plan more. update must run each frame: it counts down each delay,
 * starts the action, drives it, and drops it once its finish condition holds. dispose finishes
 * started actions and unsubscribes.
 */
using System;
using System.Collections.Generic;
using GameStates;
using UnityEngine;
using Missions;
using Items;
using ClientConnection;
using Gui;
using Model;
using Task = Missions.Task;
using EnumTypes = ClientConnection.EnumTypes;

namespace Tutorial
{
	public class TutorialController
	{
		// used to track and execute delayed and/or timed actions
		private class PlannedTutorialAction
		{
			// duration to wait until action executed
			public float waitDuration;
			// the tutorial action to run
			public TutorialAction action;
		}

		// an ordered list of tutorial actions, which are to be executed
		private List<PlannedTutorialAction> m_plannedActions = new List<PlannedTutorialAction>();

		// contains locking/selling items state, gifting possibility state, etc
		private GameStates.AbstractPlayLocationState m_playLocationState;

		public TutorialController(GameStates.AbstractPlayLocationState playLocationState)
		{
			m_playLocationState = playLocationState;

			// Without an observer nothing is subscribed, so this controller never plans an action,
			// and dispose has to check for null.
			if(m_playLocationState.taskStateObserver == null)
			{
				Log.Warning("TaskStateObserver isn't initialized yet!");
				return;
			}

			m_playLocationState.taskStateObserver.addListener(onTaskStateChanged);

			foreach (var observedTask in m_playLocationState.taskStateObserver.taskStates)
			{
				if (observedTask.task.state == ClientConnection.EnumTypes.MissionNodeState.ACTIVE)
				{
					// this may cause double execution of some tutorial actions
					taskBecameActive(observedTask);
				}
			}
		}
		
		private void onTaskStateChanged(TaskStateObserver.ObservedTask observedTask)
		{
			// Only an INACTIVE-to-ACTIVE transition plans an action, and other transitions are
			// ignored.
			if (observedTask.lastMissionState == EnumTypes.MissionNodeState.INACTIVE &&
				observedTask.task.state == EnumTypes.MissionNodeState.ACTIVE)
			{
				taskBecameActive(observedTask);
			}
		}

		private void taskBecameActive(TaskStateObserver.ObservedTask observedTask)
		{
			if(observedTask.task.taskTutorialState.forceUseBuff)
			{
				PlanForceUseBuffTutorialAction(observedTask.task);
			}
		}

		private void PlanForceUseBuffTutorialAction(Task task)
		{
			PlannedTutorialAction forceUseBuffPlannedAction = new PlannedTutorialAction();

			// The setting key ends with the numeric buff type, so type 3 reads
			// tutorialActionWaitDurationBuff3, with 2 passed as the default.
			forceUseBuffPlannedAction.waitDuration = ModelSettings.get.getFloat("tutorialActionWaitDurationBuff" + (int)task.taskTutorialState.forceUseBuffType, 2f);
			forceUseBuffPlannedAction.action = new ForceUseBuffTutorialAction(m_playLocationState, task.taskTutorialState.forceUseBuffType);
			m_plannedActions.Add(forceUseBuffPlannedAction);
		}

		public void freeze()
		{
			// Only actions whose delay has run out have been started, so only those are finished.
			// Pending actions keep their remaining delay, and every entry stays in the list.
			for(int i=0; i<m_plannedActions.Count; i++)
			{
				PlannedTutorialAction action = m_plannedActions[i];
				if(action.waitDuration <= 0.0f)
				{
					action.action.finish();
				}
			}
		}

		public void unfreeze()
		{
			// Restarts the due actions that freeze finished, while pending actions keep waiting
			// for update.
			for(int i=0; i<m_plannedActions.Count; i++)
			{
				PlannedTutorialAction action = m_plannedActions[i];
				if(action.waitDuration <= 0.0f)
				{
					action.action.start();
				}
			}
		}

		public void update()
		{
			int i = 0;
			// The loop is index-based because finished entries are removed mid-loop, and i
			// advances only when the current entry is kept.
			while (i < m_plannedActions.Count)
			{
				PlannedTutorialAction action = m_plannedActions[i];
				
				// A 2 s delay at 0.5 s per frame starts the action on the fourth frame without
				// bullet time, and its finish condition is first checked on the next update.
				if (action.waitDuration > 0f)
				{
					// wait only while bullet time is not running
					if (!BulletTimeRun.Get.started)
					{
						// wait a little longer before starting the action
						action.waitDuration -= Time.deltaTime;

						// time has come, process the action
						if (action.waitDuration <= 0f)
						{
							action.action.start();
						}
					}
					i++;
					continue;					
				}
				
				if (action.action.finishCondition())
				{
					action.action.finish();
					m_plannedActions.RemoveAt(i);
				}
				else
				{
					action.action.update();
					i++;
				}
			}
		}

		public void dispose()
		{
			// Finishes started actions only, and the list itself is not cleared.
			for(int i=0; i<m_plannedActions.Count; i++)
			{
				PlannedTutorialAction action = m_plannedActions[i];
				if(action.waitDuration <= 0.0f)
				{
					action.action.finish();
				}
			}
			if (m_playLocationState.taskStateObserver != null)
			{
				m_playLocationState.taskStateObserver.removeListener(onTaskStateChanged);
			}
		}
	}
}
