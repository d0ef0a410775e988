/*
 * Adds runtime state to the splash layout: progress, progress maximum, splash picture with its
 * description, and visibility of the description and press-to-continue strips. Each property
 * setter stores the value, raises its own dirty flag and calls invalidateProperties;
 * commitProperties later pushes only flagged values into the widgets and clears the flags, so
 * several sets before one commit become a single widget update. The constructor's mode chooses the
 * backdrop, whether the description strip shows, and whether resize events reshape the container.
 */
using UGUI;
using SimpleGraphics;
using static Easing;
using UnityEngine;
using GameUI;
using UGUI.Animations;

namespace GameUI
{
    /// <summary>
    /// Holds the asset-bundle path for the splash picture and the description shown beneath it;
    /// both are applied together when splashScreenInfo is committed.
    /// </summary>
    public class SplashScreenInfo
    {
        public PathInAssetBundle pathInAssetBundle;
        public string description;
        public SplashScreenInfo()
        {

        }
    }

    public class UGUI_ViewSplashScreen : UGUI_SplashScreen
    {
        public enum ESplashScreenMode
        {
            DEFAULT,
            INITIAL
        }

        /// <summary>
        /// Each value below is paired with a dirty flag that its setter raises and commitProperties
        /// clears.
        /// </summary>
        private bool m_dirtySplashScreenInfo = false;

        private SplashScreenInfo m_splashScreenInfo;

        private bool m_dirtyProgress = false;

        private float m_progress;

        private bool m_dirtyProgressMax = false;

        private float m_progressMax;

        private bool m_dirtyDescriptionBarVisible = false;

        private bool m_descriptionBarVisible;

        private bool m_dirtyContinueBar = false;

        private bool m_pressToContinueBarVisible;

        private ESplashScreenMode m_splashScreenMode;

        /// <summary>
        /// progress and progressMax are set through their properties, not their fields, so both are
        /// marked dirty and the first commit writes 0 and 1 into the progress bar.
        /// </summary>
        public UGUI_ViewSplashScreen(ESplashScreenMode splashScreenMode = ESplashScreenMode.DEFAULT)
        {
            m_splashScreenMode = splashScreenMode;
            this.progress = 0.0F;
            this.progressMax = 1.0F;
        }

        public SplashScreenInfo splashScreenInfo
        {
            get { return m_splashScreenInfo; }
            set
            {
                m_splashScreenInfo = value;
                m_dirtySplashScreenInfo = true;
                invalidateProperties();
            }
        }

        public float progress
        {
            get { return m_progress; }
            set { m_progress = value; m_dirtyProgress = true; invalidateProperties(); }
        }

        public float progressMax
        {
            get { return m_progressMax; }
            set { m_progressMax = value; m_dirtyProgressMax = true; invalidateProperties(); }
        }

        public bool descriptionBarVisible
        {
            get { return m_descriptionBarVisible; }
            set { m_descriptionBarVisible = value; m_dirtyDescriptionBarVisible = true; invalidateProperties(); }
        }

        public bool pressToContinueBarVisible
        {
            get { return m_pressToContinueBarVisible; }
            set { m_pressToContinueBarVisible = value; m_dirtyContinueBar = true; invalidateProperties(); }
        }

        public override void createChildren()
        {
            base.createChildren();
            // Visibility goes through the properties, so it reaches the strip widgets on the next
            // commit rather than at once.
            pressToContinueBarVisible = false;
            if (m_splashScreenMode == ESplashScreenMode.DEFAULT)
            {
                descriptionBarVisible = true;
                m_splash_background_dark.visible = false;
                m_splash_background_light.visible = true;
            }
            else if (m_splashScreenMode == ESplashScreenMode.INITIAL)
            {
                descriptionBarVisible = false;
                m_splash_background_dark.visible = true;
                m_splash_background_light.visible = false;
                // Only INITIAL mode listens for resize; in DEFAULT mode the container keeps its
                // full-size layout.
                addEventListener(UGUI_Event.EType.eResize, onResize);
            }
            m_lets_hunt_logo.visible = false;
            m_game_logo_eng.visible = false;
            m_game_logo_ru.visible = false;
            addEventListener(UGUI_Event.EType.eClick, onMouseClick);
        }

        public void onMouseClick(UGUI_Event ev)
        {
        }

        public void onResize(UGUI_Event ev)
        {
            Rect iconBoundsInLayout = new Rect();
            Rect iconBoundsInCanvas = new Rect();

            // Measures where the expanded splash picture falls for the top window's size and
            // narrows the container to that width, so the children placed by rules on the
            // container are laid out within the picture's width.
            m_splash_icon.calculateIconRect(getTopWindow().width, getTopWindow().height, out iconBoundsInLayout, out iconBoundsInCanvas);
            m_splash_container.width = iconBoundsInLayout.width;
        }

        public void showAndAnimatePressToContinueBar()
        {
            pressToContinueBarVisible = true;
            // Pulses the inner layout's alpha between 0.5 and 1 in a ping-pong loop with a
            // 0.35-second duration; the labels' key texts are then swapped for localised strings.
            m_press_to_continue_layout.enqueuePropertyAnimator("color", new UGUI_ColorAnimator { m_from = new Color(1, 1, 1, 0.5F), m_to = new Color(1, 1, 1, 1), looped = UGUI_Animator.ELoop.PING_PONG, m_duration = 0.35F, m_easing = EasingType.EASE_IN_OUT }, false);
            m_press_to_continue_label_top.text = Model.Common.GetText("splash.screen.press.any.button");
            m_press_to_continue_label_bottom.text = Model.Common.GetText("splash.screen.to.continue");
        }

        public override void commitProperties()
        {
            base.commitProperties();
            
            if (m_dirtyProgress)
            {
                m_dirtyProgress = false;
                m_bottom_progressbar.m_progressbar.progress = m_progress;
                // The percentage reads the current progress and progressMax even when progressMax
                // is still waiting for its own commit further down; for example, 0.5 of 2 gives
                // RoundToInt(25) = 25%, and 3 of 2 gives 150, which is clamped to 100%.
                int percentText = Mathf.RoundToInt(((float)progress / (float)progressMax) * 100);
                percentText = Mathf.Clamp(percentText, 0, 100);
                m_bottom_progressbar.m_progressbar_percentage_label.text = percentText + "%";
            }
            
            if (m_dirtySplashScreenInfo)
            {
                m_dirtySplashScreenInfo = false;
                // A null info resets the picture to an empty PathInAssetBundle and clears the
                // description.
                if (m_splashScreenInfo != null)
                {
                    m_splash_icon.path = m_splashScreenInfo.pathInAssetBundle;
                    m_bottom_description_label.text = m_splashScreenInfo.description;
                }
                else
                {
                    m_splash_icon.path = new PathInAssetBundle();
                    m_bottom_description_label.text = string.Empty; 
                }
            }

            if (m_dirtyProgressMax)
            {
                m_dirtyProgressMax = false;
                m_bottom_progressbar.m_progressbar.progress_max = m_progressMax;
            }

            if (m_dirtyDescriptionBarVisible)
            {
                m_dirtyDescriptionBarVisible = false;
                m_bottom_description_bg.visible = m_descriptionBarVisible;
            }

            if (m_dirtyContinueBar)
            {
                m_dirtyContinueBar = false;
                m_press_to_continue_bar.visible = m_pressToContinueBarVisible;
            }
        }
    }
}
