/*
 * Fills a championship clock widget from a count of seconds. A negative count hides every unit
 * box. Otherwise the count is split into days, hours, minutes and seconds, leading zero units are
 * hidden, and the seconds box drops out once at least one whole day remains.
 */
using UnityEngine;

namespace GameUI
{
    public static class ChampionshipUtils
    {
        public static void setupClock(UGUI_ChampionshipClock uiClock, int seconds)
        {
            // Only negative input hides everything; zero falls through, hiding days, hours and
            // minutes and showing the seconds box as "00".
            if (seconds < 0)
            {
                uiClock.m_hbox_days.visible = false;
                uiClock.m_hbox_hours.visible = false;
                uiClock.m_hbox_minutes.visible = false;
                uiClock.m_hbox_seconds.visible = false;
            }
            else
            {
                // Example: 90061 gives 1 day (86400); 3661 left gives 1 hour; 61 left gives 1
                // minute; 90061 % 60 gives 1 second. Days, hours and minutes are shown, and
                // seconds is hidden because days is 1.
                int uiDays = seconds / (3600 * 24);
                int uiHours;
                int uiMinutes;
                int uiSeconds;

                if (uiDays > 0)
                {
                    uiClock.m_hbox_days.visible = true;
                    uiClock.m_label_days.text = uiDays.ToString();
                }
                else
                {
                    uiClock.m_hbox_days.visible = false;
                }

                uiHours = (seconds - (uiDays * 3600 * 24)) / 3600;

                if (uiDays > 0 || uiHours > 0)
                {
                    uiClock.m_hbox_hours.visible = true;
                    uiClock.m_label_hours.text = uiHours.ToString("0");
                }
                else
                {
                    uiClock.m_hbox_hours.visible = false;
                }

                uiMinutes = (seconds - (uiDays * 3600 * 24) - (uiHours * 3600)) / 60;

                if (uiDays > 0 || uiHours > 0 || uiMinutes > 0)
                {
                    uiClock.m_hbox_minutes.visible = true;
                    uiClock.m_label_minutes.text = uiMinutes.ToString("0");
                }
                else
                {
                    uiClock.m_hbox_minutes.visible = false;
                }

                // Days, hours and minutes are all whole multiples of 60 seconds, so the plain
                // remainder equals the seconds left after removing them.
                uiSeconds = seconds % 60;

                if (uiDays == 0)
                {
                    uiClock.m_hbox_seconds.visible = true;
                    // Seconds are padded to two digits, so 5 shows as "05"; hours and minutes use
                    // "0" and get no padding.
                    uiClock.m_label_seconds.text = uiSeconds.ToString("00");
                }
                else
                {
                    uiClock.m_hbox_seconds.visible = false;
                }
            }
        }
    }
}
