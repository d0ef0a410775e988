/*
 * Shows a countdown for the first starter pack in GameContext's starter pack manager and hides
 * itself when no pack is active. poke picks that pack and sets visibility. The starterPack setter
 * flags the change, and commitProperties then redraws the clock once. Each frame onUpdate
 * recomputes the time left and hides the button when the manager's list is empty. Once the time
 * goes negative, onUpdate detaches itself and calls poke.
 */
using System;
using BasicTypes;
using GameUI;
using Model;
using StarterPacks;
using UnityEngine;
using UGUI;

namespace GameUI
{
    public class UGUI_RightBarButtonDisplayStarterPack : UGUI_ButtonDisplayStarterPackRaw
    {
        private StarterPack m_starterPack;
        private bool m_starterPackDirty = false;

        public StarterPack starterPack
        {
            get { return m_starterPack; }
            set
            {
                // Only flags the change. The clock is redrawn on the next commitProperties pass,
                // and onUpdate redraws it every frame while it is still attached.
                if (m_starterPack != value)
                {
                    m_starterPack = value;
                    m_starterPackDirty = true;
                }
            }
        }

        public override void createChildren()
        {
            base.createChildren();
            addEventListener(UGUI_Event.EType.eEnterFrame, onUpdate);
        }

        public override void commitProperties()
        {
            base.commitProperties();

            if (m_starterPackDirty)
            {
                m_starterPackDirty = false;
                // With no pack, the clock shows zero, which setupClock renders as "00" minutes and
                // "00" seconds.
                int seconds = starterPack != null ? starterPack.getTimeLeft(TimeStamp.getNowUTS()) : 0;
                setupClock(seconds);
            }
        }

        public void poke()
        {
            if (GameContext.Get.starterPacksManager.starterPacks.Count > 0)
            {
                starterPack = GameContext.Get.starterPacksManager.starterPacks[0];
                // Visible only while time left is strictly positive. A pack with 0 seconds left is
                // hidden.
                visible = starterPack.getTimeLeft(TimeStamp.getNowUTS()) > 0;
            }
            else
            {
                visible = false;
            }
        }

        private void onUpdate(UGUI_Event ev)
        {
            if (starterPack != null)
            {
                int seconds = starterPack.getTimeLeft(TimeStamp.getNowUTS());
                setupClock(seconds);
                // The test is < 0, not <= 0, so at exactly 0 seconds the listener stays attached.
                // poke does not re-add the listener, so after removal the clock only changes
                // through commitProperties.
                if (seconds < 0)
                {
                    removeEventListener(UGUI_Event.EType.eEnterFrame, onUpdate);
                    poke();
                }
            }

            if (visible && GameContext.Get.starterPacksManager.starterPacks.Count == 0)
            {
                visible = false;
            }
        }

        /// <summary>
        /// Shows the two largest nonzero units, clamping negatives to 0. Example: 93784 s gives "1"
        /// days and "2" hours. 3725 s gives "1" hours and "02" minutes. 65 s gives "01" minutes and
        /// "05" seconds.
        /// </summary>
        private void setupClock(int secondsLeft)
        {
            secondsLeft = Mathf.Max(0, secondsLeft);
            TimeSpan time = TimeSpan.FromSeconds(secondsLeft);

            if (time.Days > 0)
            {
                m_timer_first_number_label.text = time.Days.ToString();
                m_timer_first_unit_label.text = Common.GetText("time.days");

                m_timer_second_number_label.text = time.Hours.ToString();
                m_timer_second_unit_label.text = Common.GetText("time.hours");
            }
            else if (time.Hours > 0)
            {
                m_timer_first_number_label.text = time.Hours.ToString();
                m_timer_first_unit_label.text = Common.GetText("time.hours");

                m_timer_second_number_label.text = time.Minutes.ToString("00");
                m_timer_second_unit_label.text = Common.GetText("time.minutes");
            }
            else
            {
                m_timer_first_number_label.text = time.Minutes.ToString("00");
                m_timer_first_unit_label.text = Common.GetText("time.minutes");

                m_timer_second_number_label.text = time.Seconds.ToString("00");
                m_timer_second_unit_label.text = Common.GetText("time.seconds");
            }
        }
    }
}
