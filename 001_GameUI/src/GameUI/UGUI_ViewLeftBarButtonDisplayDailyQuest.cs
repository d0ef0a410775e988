/*
 * Left-bar button that shows the daily quest countdown and keeps switching its tooltip between a
 * plain hint and a permanent attention message. Each frame it reads the DailyQuestState given at
 * construction and refreshes both.
 */
using System;
using UnityEngine;
using GameUI;
using Model;
using DailyQuest;

namespace GameUI
{
	public class UGUI_ViewLeftBarButtonDisplayDailyQuest : UGUI_LeftBarButtonDisplayDailyQuest
	{	
		private DailyQuestState m_dailyQuestState;
		
		public UGUI_ViewLeftBarButtonDisplayDailyQuest(DailyQuestState dailyQuestState)
		{
			m_dailyQuestState = dailyQuestState;
		}
		
		public override void createChildren()
		{
			base.createChildren();
			tooltip_text = Common.GetText("left.bar.show.daily.quest");
			tooltip_positioning = new UGUI.UGUI_Component.TooltipPositioning(){rule_h = UGUI.UGUI_Component.EPositioning.eCenter, offset_h = 0, rule_v = UGUI.UGUI_Component.EPositioning.eTop, offset_v = 0};
			show_tooltip = true;
			permanent_tooltip = false;
            addEventListener(UGUI.UGUI_Event.EType.eEnterFrame, onEnterFrame);
		}
		
		private void setupClock()
		{
			// The button hides itself once no time is left. Only the two largest units are shown:
			// 90061 seconds gives 1 day 1 hour, 3725 gives 1 hour 02 minutes, and 125 gives 02
			// minutes 05 seconds.
			visible = m_dailyQuestState.timeLeft > 0;
			var timeLeft = TimeSpan.FromSeconds(m_dailyQuestState.timeLeft);
			if (timeLeft.Days > 0)
			{
				m_timer_first_number_label.text = timeLeft.Days.ToString();
				m_timer_first_unit_label.text = Common.GetText("time.days");
				m_timer_second_number_label.text = timeLeft.Hours.ToString();
				m_timer_second_unit_label.text = Common.GetText("time.hours");
			} else if (timeLeft.Hours > 0)
			{
				m_timer_first_number_label.text = timeLeft.Hours.ToString();
				m_timer_first_unit_label.text = Common.GetText("time.hours");
				m_timer_second_number_label.text = timeLeft.Minutes.ToString("00");
				m_timer_second_unit_label.text = Common.GetText("time.minutes");
			} else {
				m_timer_first_number_label.text = timeLeft.Minutes.ToString("00");
				m_timer_first_unit_label.text = Common.GetText("time.minutes");
				m_timer_second_number_label.text = timeLeft.Seconds.ToString("00");
				m_timer_second_unit_label.text = Common.GetText("time.seconds");
			}
		}
		
		public void setupTooltip()
		{
			// Two-state switch held in permanent_tooltip. The attention text stays up while time
			// remains, the left bar is visible and drawAttention is set. The plain hint returns
			// once drawAttention clears, the bar hides or time reaches zero.
			if (permanent_tooltip)
			{
				if (!m_dailyQuestState.drawAttention || !UGUI_ViewLeftBar.Get.visible || m_dailyQuestState.timeLeft == 0)
				{
					tooltip_text = Common.GetText("left.bar.show.daily.quest");
					permanent_tooltip = false;
				}
			} else {
				if (m_dailyQuestState.timeLeft > 0 && UGUI_ViewLeftBar.Get.visible && !permanent_tooltip && m_dailyQuestState.drawAttention)
				{
					tooltip_text = Common.GetText("left.bar.show.daily.quest.attention");
					permanent_tooltip = true;
				}
			}
		}

        private void onEnterFrame(UGUI.UGUI_Event ugui_event)
        {
			setupClock();
			setupTooltip();
        }
    }
}
