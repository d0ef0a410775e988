/*
 * Tracks elapsed mission time and up to three optional countdowns (task, quest, duel) from a clock
 * value passed into update. Each Timer counts only while it has a limit, scales each step by the
 * tutorial time scale, and flags itself expired once its duration passes the limit. The setters
 * restart one countdown from zero. secondsLeft and getLimit fold the three countdowns into the
 * tightest remaining time or limit, using MAX_DEFAULT_TIME_LEFT for any countdown without a limit.
 * update expects a steadily increasing clock, and the first call after construction or pause only
 * records the clock.
 */
using UnityEngine;
using Gui;

namespace Missions {
    public class MissionTimer {
        /// <summary>
        /// One countdown. When limit is null, update leaves duration and expired untouched.
        /// </summary>
        public class Timer {
            public float duration;
            public uint? limit;
            public bool expired;

            public void reset() {
                this.duration = 0.0f;
                this.expired = false;
                this.limit = null;
            }

            public void update(float delta) {
                if(this.limit.HasValue) {
                    this.duration += delta * LetsHuntGUI.Get.tutorialTimeScale;

                    // The test is strictly greater, so with a limit of 30 the duration must pass
                    // 30.0, and a limit of 0 expires on the first positive scaled step. expired
                    // stays true until reset or a setter clears it.
                    if(this.duration > this.limit.Value) {
                        this.expired = true;
                    }
                }
            }
        }

        /// <summary>
        /// Used as the remaining time and limit of any countdown without a limit, so it only wins
        /// the minimum when all three are unlimited.
        /// </summary>
        private const float MAX_DEFAULT_TIME_LEFT = 12000f; // meaning 3h 20m

        private float m_time = 0.0f;
        /// <summary>
        /// Starts true so that the first update only captures the clock instead of counting the
        /// time since zero.
        /// </summary>
        private bool m_paused = true;

        private Timer m_missionTimer = new Timer(); // not used in the evaluation
        private Timer m_questTimer = new Timer();
        private Timer m_taskTimer = new Timer();
        private Timer m_timerDuel = new Timer();

        public bool isPaused {
            get { return this.m_paused; }
        }

        public void clear() {
            this.m_missionTimer.reset();
            this.m_questTimer.reset();
            this.m_taskTimer.reset();
            this.m_timerDuel.reset();
        }

        public void setDuelTimeLimit(uint limit) {
            this.m_timerDuel.duration = 0.0f;
            this.m_timerDuel.expired = false;
            this.m_timerDuel.limit = limit;
        }

        public bool isDuelTimeLimit() {
            return this.m_timerDuel.limit != null;
        }

        public void setQuestTimeLimit(uint limit) {
            this.m_questTimer.duration = 0.0f;
            this.m_questTimer.expired = false;
            this.m_questTimer.limit = limit;
        }

        /// <summary>
        /// Unlike the quest and duel setters, this one accepts null, which turns the task countdown
        /// off.
        /// </summary>
        public void setTaskTimeLimit(uint? limit) {
            this.m_taskTimer.duration = 0.0f;
            this.m_taskTimer.expired = false;
            this.m_taskTimer.limit = limit;
        }

        public void pause() {
            this.m_paused = true;
        }

        public bool hasAnyTimerExpired() {
            return this.m_taskTimer.expired || this.m_questTimer.expired || this.m_timerDuel.expired;
        }

        public bool hasLimits() {
            return this.m_taskTimer.limit != null || this.m_questTimer.limit != null || this.m_timerDuel.limit != null;
        }

        /// <summary>
        /// Marks the three countdowns expired without changing their durations, so
        /// hasAnyTimerExpired returns true; the mission timer is not included.
        /// </summary>
        public void forceFinish() {
            this.m_questTimer.expired = true;
            this.m_taskTimer.expired = true;
            this.m_timerDuel.expired = true;
        }

        public float secondsLeft() {
            // Example: a task limit of 60 with 15 elapsed gives 45, a quest limit of 120 with 15
            // elapsed gives 105, and no duel limit gives 12000, so the result is 45. An overrun
            // countdown goes negative and the outer Max clamps the result to 0.
            float taskTimeLeft = this.m_taskTimer.limit != null ? (float)this.m_taskTimer.limit - this.m_taskTimer.duration : MAX_DEFAULT_TIME_LEFT;
            float questTimeLeft = this.m_questTimer.limit != null ? (float)this.m_questTimer.limit - this.m_questTimer.duration : MAX_DEFAULT_TIME_LEFT;
            float duelTimeLeft = this.m_timerDuel.limit != null ? (float)this.m_timerDuel.limit - this.m_timerDuel.duration : MAX_DEFAULT_TIME_LEFT;
            return Mathf.Max(0, Mathf.Min(duelTimeLeft, Mathf.Min(questTimeLeft, taskTimeLeft)));
        }

        public float getLimit() {
            float taskLimit = this.m_taskTimer.limit != null ? this.m_taskTimer.limit.Value : MAX_DEFAULT_TIME_LEFT;
            float questLimit = this.m_questTimer.limit != null ? this.m_questTimer.limit.Value : MAX_DEFAULT_TIME_LEFT;
            float duelLimit = this.m_timerDuel.limit != null ? this.m_timerDuel.limit.Value : MAX_DEFAULT_TIME_LEFT;

            // note that default time limit mean "no time limit"
            float minLimit = Mathf.Min(duelLimit, Mathf.Min(questLimit, taskLimit));
            // Any minimum at or above the cap is reported as 0, so 0 means no countdown is set.
            return minLimit < MAX_DEFAULT_TIME_LEFT ? minLimit : 0f;
        }

        public float getMissionDuration() {
            return this.m_missionTimer.duration;
        }

        public void update(float time) {
            // The stored clock is updated before the pause check, so time spent paused is dropped
            // rather than added on the next update.
            float delta = time - this.m_time;
            this.m_time = time;

            if(this.m_paused) {
                this.m_paused = false;
                return;
            }

            // measuring the time with regarding to the current time scale
            // the time scale is changed during the guarded players onboarding
            float scaledDelta = delta * LetsHuntGUI.Get.tutorialTimeScale;

            // The mission timer is advanced directly because it never gets a limit, and
            // Timer.update would skip it.
            this.m_missionTimer.duration += scaledDelta;
            // The countdowns get the raw delta because Timer.update applies the time scale itself.
            this.m_timerDuel.update(delta);

            this.m_taskTimer.update(delta);
            this.m_questTimer.update(delta);
        }
    }
}
