/*
 * Shows a popup for an earned achievement and hides it again on a timer. animateInAndOut makes it
 * visible, starts slide and fade animators and enters ANIMATING_IN. onEnterFrame then moves
 * through WAITING, ANIMATING_OUT and DONE, timing each step from the last mode change with
 * realtimeSinceStartup, and calls the stored callback at the end. The achievement setter only
 * marks the data dirty; commitProperties later copies the icon, name and medal decoration into the
 * child components. With the default settings the full cycle lasts 0.15 + 1.75 + 0.15 = 2.05
 * seconds.
 */
using UGUI;
using UGUI.Animations;
using UnityEngine;
namespace GameUI
{
    /* DESCRIPTION: Represents the animation box that appears when you earn an achievement */
    public class UGUI_ViewAccomplishedAchievement : UGUI_AccomplishedAchievement
    {
        /// <summary>
        /// Both durations are read from the model settings when each instance is created, falling
        /// back to the given defaults.
        /// </summary>
        float m_animationDuration = Model.ModelSettings.get.getFloat("accomplishedAchievementAnimationDuration", 0.15f);
        float m_showDuration = Model.ModelSettings.get.getFloat("accomplishedAchievementShowDuration", 1.75f);

        EAnimationMode m_mode;
        float m_lastModeChangeTime;

        /// <summary>
        /// Set by the achievement setter and cleared in commitProperties, so the child components
        /// are refilled only after a change.
        /// </summary>
        bool m_achievementDirty = false;
        UGUI_ViewPlayerProfileTabAchievements.AchievementDescription m_achievement = null;

        OnFinish m_onFinishCallback;

        public delegate void OnFinish();

        public UGUI_ViewAccomplishedAchievement()
        {
            zet_order = 3800; // Above dialog
            visible = false;

            addEventListener(UGUI_Event.EType.eEnterFrame, onEnterFrame);
        }
         
        /// <summary>
        /// Runs every frame, but at most one branch can fire per frame, and nothing happens in NONE
        /// or DONE. Example: with the defaults, 0.15 s after animateInAndOut the mode turns to
        /// WAITING and the rewards sound plays; 1.75 s after that, animateOut starts.
        /// </summary>
        void onEnterFrame(UGUI_Event ev)
        {
            if (m_mode == EAnimationMode.ANIMATING_IN && Time.realtimeSinceStartup > m_lastModeChangeTime + m_animationDuration)
            {
                Sounds.SoundsManager.Get.playGUISound(Sounds.GUISound.REWARDS);
                changeMode(EAnimationMode.WAITING);
            }
            else if (m_mode == EAnimationMode.WAITING && Time.realtimeSinceStartup > m_lastModeChangeTime + m_showDuration)
            {
                // The out animations are queued with the same duration that the ANIMATING_OUT
                // branch waits for before hiding the view.
                animateOut();
                changeMode(EAnimationMode.ANIMATING_OUT);
            }
            else if (m_mode == EAnimationMode.ANIMATING_OUT && Time.realtimeSinceStartup > m_lastModeChangeTime + m_animationDuration)
            {
                visible = false;
                changeMode(EAnimationMode.DONE);
                // The callback is cleared before it is invoked, so it fires only once for each
                // animateInAndOut call.
                if (m_onFinishCallback != null)
                {
                    OnFinish callback = m_onFinishCallback;
                    m_onFinishCallback = null;
                    callback();
                }
            }
        }

        /// <summary>
        /// Every mode change resets the timestamp, so each phase's duration counts from its own
        /// start and not from the first call.
        /// </summary>
        void changeMode(EAnimationMode mode)
        {
            m_mode = mode;
            m_lastModeChangeTime = Time.realtimeSinceStartup;
        }

        public UGUI_ViewPlayerProfileTabAchievements.AchievementDescription achievement
        {
            get
            {
                return m_achievement;
            }
            set
            {
                m_achievement = value;
                m_achievementDirty = true;
                invalidateProperties();
            }
        }

        /// <summary>
        /// At most one of the bronze, silver and gold decorations can match the state, and none
        /// shows for any other state. An unaccomplished achievement gets the grayscale icon instead
        /// of the colour one.
        /// </summary>
        public override void commitProperties()
        {
            if (m_achievementDirty)
            {
                m_achievementDirty = false;
                if (achievement.state == UGUI_ViewPlayerProfileTabAchievements.AchievementDescription.EState.UNACCOMPLISHED) { m_icon_achievement.path = achievement.GetPathToIcon76x76Grayscale(); }
                else { m_icon_achievement.path = achievement.GetPathToIcon76x76(); }
                m_achievement_description.text = achievement.name;
                m_decoration_bronze.visible = achievement.state == UGUI_ViewPlayerProfileTabAchievements.AchievementDescription.EState.ACCOMPLISHED_BRONZE;
                m_decoration_silver.visible = achievement.state == UGUI_ViewPlayerProfileTabAchievements.AchievementDescription.EState.ACCOMPLISHED_SILVER;
                m_decoration_gold.visible = achievement.state == UGUI_ViewPlayerProfileTabAchievements.AchievementDescription.EState.ACCOMPLISHED_GOLD;
            }
        }

        /// <summary>
        /// Calling this again while a cycle is running restarts from ANIMATING_IN and replaces any
        /// pending callback, so the earlier callback never fires.
        /// </summary>
        public void animateInAndOut(OnFinish onFinishCallback)
        {
            visible = true;
            changeMode(EAnimationMode.ANIMATING_IN);
            animateIn();
            m_onFinishCallback = onFinishCallback;
        }

		private enum EAnimationMode
		{
            NONE,
			ANIMATING_IN,
			WAITING,
			ANIMATING_OUT,
			DONE
		}

        /// <summary>
        /// Slides the vertical layout parameter from -125 to -175 while fading alpha from 0 to 1.
        /// animateOut continues the same 50-unit step from -175 to -225 while fading back out.
        /// </summary>
        void animateIn()
        {
            UGUI_FloatAnimator vertical_param_animator = new UGUI_FloatAnimator();
            vertical_param_animator.m_from = -125;
            vertical_param_animator.m_to = -175;
            vertical_param_animator.m_duration = m_animationDuration;
            UGUI_Manager.layout_manager.getDesktop().enqueueRelativeLayoutRuleAnimator(this, UGUI_RelativeLayoutRuleAnimatorsController.EMode.VERTICAL_PARAM, vertical_param_animator, true);

            UGUI_ColorAnimator color_animator = new UGUI_ColorAnimator();
            color_animator.m_from = new Color(1, 1, 1, 0);
            color_animator.m_to = Color.white;
            color_animator.m_duration = m_animationDuration;
            enqueuePropertyAnimator("color", color_animator, true);

            Sounds.SoundsManager.Get.playGUISound(Sounds.GUISound.ANIM_EASE_IN);
        }

        void animateOut()
        {
            UGUI_FloatAnimator vertical_param_animator = new UGUI_FloatAnimator();
            vertical_param_animator.m_from = -175;
            vertical_param_animator.m_to = -225;
            vertical_param_animator.m_duration = m_animationDuration;
            UGUI_Manager.layout_manager.getDesktop().enqueueRelativeLayoutRuleAnimator(this, UGUI_RelativeLayoutRuleAnimatorsController.EMode.VERTICAL_PARAM, vertical_param_animator, true);

            UGUI_ColorAnimator color_animator = new UGUI_ColorAnimator();
            color_animator.m_from = Color.white;
            color_animator.m_to = new Color(1, 1, 1, 0);
            color_animator.m_duration = m_animationDuration;
            enqueuePropertyAnimator("color", color_animator, true);

            Sounds.SoundsManager.Get.playGUISound(Sounds.GUISound.ANIM_EASE_OUT);
        }
    }
}
