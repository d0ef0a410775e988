/*
 * Formats a countdown in seconds into two or three Text slots of a timer prefab, and hides the
 * timer whenever the count is not positive. With three slots it shows days, hours and minutes, or
 * hours, minutes and seconds when under a day. With two slots it shows two units, starting from
 * the largest non-zero one.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

namespace Gui
{
	public class ViewTimer:ViewBase<ViewConnectorTimer>
	{
		public ViewTimer(ViewConnectorTimer readyConnector)
		:base(readyConnector)
		{
			visible = false;
		}

		private int m_seconds = 0;

		public int seconds
		{
			get { return m_seconds; }
			set
			{
				// Assigning the same value does nothing, so the initial 0 leaves the timer hidden
				// and its texts untouched.
				if (m_seconds != value)
				{
					m_seconds = value;
					visible = m_seconds > 0;
					var timeSpan = TimeSpan.FromSeconds(m_seconds);
					if (connector.minutes != null)
					{
						// For example, 90061 seconds (1 day, 1 h, 1 min, 1 s) shows 1 / 1 / 01 as
						// days, hours and minutes. 3725 seconds shows 1 / 02 / 05 as hours,
						// minutes and seconds.
						if (timeSpan.Days > 0)
						{
							connector.days.text = timeSpan.Days.ToString();
							connector.daysSymbol.text = Model.Common.GetText("time.days");
							connector.hours.text = timeSpan.Hours.ToString();
							connector.hoursSymbol.text = Model.Common.GetText("time.hours");
							connector.minutes.text = timeSpan.Minutes.ToString("00");
							connector.minutesSymbol.text = Model.Common.GetText("time.minutes");
						}
						else
						{
							connector.days.text = timeSpan.Hours.ToString();
							connector.daysSymbol.text = Model.Common.GetText("time.hours");
							connector.hours.text = timeSpan.Minutes.ToString("00");
							connector.hoursSymbol.text = Model.Common.GetText("time.minutes");
							connector.minutes.text = timeSpan.Seconds.ToString("00");
							connector.minutesSymbol.text = Model.Common.GetText("time.seconds");
						}
					}
					else
					{
						// In the two-slot layout, 3725 seconds shows 1 / 02 as hours and minutes,
						// and 125 seconds shows 2 / 05 as minutes and seconds. Negative values
						// match no branch and leave the text as it was.
						if (timeSpan.Days > 0)
						{
							connector.days.text = timeSpan.Days.ToString();
							connector.hours.text = timeSpan.Hours.ToString("00");
							connector.daysSymbol.text = Model.Common.GetText("time.days");
							connector.hoursSymbol.text = Model.Common.GetText("time.hours");
						}
						else if (timeSpan.Hours > 0)
						{
							connector.days.text = timeSpan.Hours.ToString();
							connector.hours.text = timeSpan.Minutes.ToString("00");
							connector.daysSymbol.text = Model.Common.GetText("time.hours");
							connector.hoursSymbol.text = Model.Common.GetText("time.minutes");
						}
						else if (m_seconds > 0)
						{
							connector.days.text = timeSpan.Minutes.ToString();
							connector.hours.text = timeSpan.Seconds.ToString("00");
							connector.daysSymbol.text = Model.Common.GetText("time.minutes");
							connector.hoursSymbol.text = Model.Common.GetText("time.seconds");
						}
					}
				}
			}
		}

	}
}
