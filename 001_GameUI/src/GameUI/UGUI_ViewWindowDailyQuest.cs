/*
 * Daily quest window that fills up to three task cards from DailyQuestState and chains their
 * change animations. It also shows overall progress and the reward set, and refreshes the
 * countdown every frame. The animate flag is read from the state once, in the constructor.
 * createChildren then decides which cards animate and in what order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Model;
using UGUI;
using ClientConnection.EnumTypes;
using DailyQuest;
using Items;
using Missions;

namespace GameUI
{
	public class UGUI_ViewWindowDailyQuest : UGUI_WindowDailyQuest
	{
		private DailyQuestState m_dailyQuest;
		private int lastTimestamp;
		private bool m_animateTaskChange;
		private UGUI_ViewDailyQuestTask m_accomplishedTask;
		private UGUI_ViewDailyQuestTask m_activeTask;
		
		private List<UGUI_ViewDailyQuestTask> m_tasksList = new List<UGUI_ViewDailyQuestTask>();

		private void onEnterFrame(UGUI_Event ugui_event)
		{
			refreshTimer(m_dailyQuest.timeLeft);
		}

		public UGUI_ViewWindowDailyQuest(DailyQuestState dailyQuest)
		{
			m_dailyQuest = dailyQuest;
			m_animateTaskChange = dailyQuest.animateTaskChange;
			// Clearing the shared flag means only this window plays the change animation; a window
			// opened later from the same state shows the final looks at once.
			dailyQuest.animateTaskChange = false;
		}
		
		public override void createChildren ()
		{
			base.createChildren ();
			m_tasksList.Add(m_task1);
			m_tasksList.Add(m_task2);
			m_tasksList.Add(m_task3);

			int numAccomplished = 0;
			bool firstAccomplished = true;
			// Walks the slots from last to first, so the accomplished task with the highest index
			// becomes m_accomplishedTask. Cards up to and including that one get the animate flag;
			// lower slots do not. For ACCOMPLISHED, ACCOMPLISHED, ACTIVE, slot 3 starts
			// unaccomplished, slot 2 starts active and slot 1 shows accomplished at once. Tasks
			// past the third are ignored, and missing tasks leave their slots unfilled.
			for(int i = 2; i > -1; i--)
			{
				if (i < m_dailyQuest.currentTasks.Count)
				{
					m_tasksList[i].fillTask(m_dailyQuest.currentTasks[i], i + 1, m_animateTaskChange && firstAccomplished);
					if (m_dailyQuest.currentTasks[i].state == MissionNodeState.ACCOMPLISHED)
					{
						numAccomplished++;
						if (firstAccomplished)
						{
							firstAccomplished = false;
							m_accomplishedTask = m_tasksList[i];
						}
					} else if (m_dailyQuest.currentTasks[i].state == MissionNodeState.ACTIVE)
					{
						// Later assignments overwrite earlier ones, so if several tasks are active
						// the lowest-indexed one is animated.
						m_activeTask = m_tasksList[i];	
					}
				}
			}
			
			if (m_animateTaskChange)
			{
				if (m_accomplishedTask != null)
				{
					// The accomplished card animates first. Its onAnimationEnd registers the
					// active card's handler, so the two animations run one after the other rather
					// than together.
					if (m_activeTask != null)
					{
						m_accomplishedTask.onAnimationEnd = () => {
							m_activeTask.addEventListener(UGUI_Event.EType.eEnterFrame, m_activeTask.animateToActive);	
						};
					}
					m_accomplishedTask.addEventListener(UGUI_Event.EType.eEnterFrame, m_accomplishedTask.animateToAccomplished);
				}
				else if (m_activeTask != null)
				{
					m_activeTask.addEventListener(UGUI_Event.EType.eEnterFrame, m_activeTask.animateToActive);
				}
			}
			
			// Progress counts out of three; one accomplished task shows 1/3, and all three show
			// the done mark instead.
			if (numAccomplished < 3)
			{
				m_done.visible = false;
				m_progress_lab.visible = true;
				m_progress_value_lab.visible = true;
				m_progress_value_lab.text = numAccomplished + "/3";
			} else {
				m_done.visible = true;
				m_progress_lab.visible = false;
				m_progress_value_lab.visible = false;
			}

			
			bool first = true;
			if (m_dailyQuest.currentRewardSet != null)
			{
				foreach(var item in m_dailyQuest.currentRewardSet.list)
				{
					if (first)
					{
						first = false;
					} else {
						var separatorIcon = new UGUI_Icon();
						m_hbox_rewards.addChild(separatorIcon);
						separatorIcon.width = 2;
						separatorIcon.height = 49;
						separatorIcon.icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/table_separator");
					}
					
					var rewardIcon = new UGUI_ViewDailyQuestReward(item);
					rewardIcon.width_mode = UGUI_Component.ESizeMode.eExplicit;
					rewardIcon.width = 100;
					m_hbox_rewards.addChild(rewardIcon);
				}
			}
			addEventListener(UGUI_Event.EType.eEnterFrame, onEnterFrame);
			refreshTimer(m_dailyQuest.timeLeft);
		}

		/// <summary>
		/// Shows the largest units. Over a day gives days and hours with the seconds fields blank.
		/// Over an hour gives hours, minutes and seconds. Otherwise it gives minutes and seconds
		/// with the hour fields blank.
		/// </summary>
		public void refreshTimer(int timeLeft)
		{
			var timeSpan = TimeSpan.FromSeconds(timeLeft);
			if (timeSpan.Days > 0)
			{
				m_timer_h_value.text = timeSpan.Days.ToString();
				m_timer_h_lab.text = Common.GetText("time.days");
				m_timer_m_value.text = timeSpan.Hours.ToString();
				m_timer_m_lab.text = Common.GetText("time.hours");
				m_timer_s_value.text = string.Empty;
				m_timer_s_lab.text = string.Empty;
			} else if (timeSpan.Hours > 0)
			{
				m_timer_h_value.text = timeSpan.Hours.ToString();
				m_timer_h_lab.text = Common.GetText("time.hours");
				m_timer_m_value.text = timeSpan.Minutes.ToString("00");
				m_timer_m_lab.text = Common.GetText("time.minutes");
				m_timer_s_value.text = timeSpan.Seconds.ToString("00");
				m_timer_s_lab.text = Common.GetText("time.seconds");
			} else {
				m_timer_h_value.text = string.Empty;
				m_timer_h_lab.text = string.Empty;
				m_timer_m_value.text = timeSpan.Minutes.ToString("00");
				m_timer_m_lab.text = Common.GetText("time.minutes");
				m_timer_s_value.text = timeSpan.Seconds.ToString("00");
				m_timer_s_lab.text = Common.GetText("time.seconds");
			}
		}
	}
}
