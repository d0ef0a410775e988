/*
 * Covers the desktop with four black, fading strips that leave a gap around one chosen component,
 * and can add a tooltip over that gap. One instance is created lazily and kept on the desktop.
 * show stores the target and config, rebuilds the strips and tooltip area, and places them;
 * updateDisplayList places them again on each layout pass until hide clears the target. The config
 * must be set before createRectangles, which reads it, and the strips must exist before
 * refreshRectangles sizes them.
 */
using Model;
using SimpleGraphics;
using System;
using UGUI;
using UnityEngine;

namespace GameUI
{
    public class TutorialOverlay : UGUI_RelativeLayout
    {
        /// <summary>
        /// Options for one show call; a new instance gives no tooltip, no margin and no hide on
        /// click.
        /// </summary>
        public class TutorialOverlayConfig
        {
            public string tooltipText = string.Empty;
            /// <summary>
            /// Pixels added on every side of the target before the strips are placed, so a margin
            /// of 5 widens the gap by 10 in each direction.
            /// </summary>
            public int pixelMargin;
            public bool hideOnBackgroundClicked;
        }

        private static TutorialOverlay m_singleton;

        private UGUI_Component m_componentToBeSurrounded;

        private UGUI_TutorialOverlayRect[] m_overlayRectangles;

        private UGUI_Component m_tooltipRectangle;

        private TutorialOverlayConfig m_config;

        /// <summary>
        /// The first access creates the overlay, adds it to the desktop and pins it at the
        /// top-left; later calls return the same instance.
        /// </summary>
        public static TutorialOverlay Get
        {
            get
            {
                if (m_singleton == null)
                {
                    m_singleton = new TutorialOverlay();
                    UGUI_Manager.layout_manager.getDesktop().addChild(m_singleton);
                    UGUI_Manager.layout_manager.getDesktop().addRule(m_singleton, new UGUI_RelativeLayout.RuleDescription
                    {
                        h_rule = UGUI_Component.EPositioning.eLeft,
                        h_param = 0,
                        v_rule = UGUI_Component.EPositioning.eTop,
                        v_param = 0
                    });
                }
                return m_singleton;
            }
        }

        public TutorialOverlay()
        {
            percent_width = 100;
            percent_height = 100;
            zet_order = 4000;
        }

        public override void updateDisplayList(float unscaled_width, float unscaled_height)
        {
            base.updateDisplayList(unscaled_width, unscaled_height);

            // Runs only while a target is set; after hide the field is null and there is nothing
            // to measure.
            if (m_componentToBeSurrounded != null)
            {
                refreshRectangles();
            }
        }

        public void show(UGUI_Component componentToBeSurrounded, TutorialOverlayConfig config = null)
        {
            if (componentToBeSurrounded == null)
            {
                Log.Warning("Trying to surround nonexisting component with tutorial overlay!");
                return;
            }

            m_componentToBeSurrounded = componentToBeSurrounded;
            // A default config is made when none is passed, so later steps can read m_config
            // without null checks.
            if(config==null)
            {
                m_config = new TutorialOverlayConfig();
            }
            else
            {
                m_config = config;
            }

            // Strips and tooltip area from an earlier show are removed before new ones are built,
            // so repeated calls do not stack overlays.
            clearChildren();
            createRectangles();
            refreshRectangles();
            visible = true;
        }

        public void hide()
        {
            m_componentToBeSurrounded = null;
            clearChildren();
            visible = false;
        }

        private void createRectangles()
        {
            // Four strips: 0 top, 1 left, 2 right, 3 bottom; refreshRectangles relies on this
            // index order.
            m_overlayRectangles = new UGUI_TutorialOverlayRect[4];
            for (int i = 0; i < m_overlayRectangles.Length; i++)
            {
                m_overlayRectangles[i] = new UGUI_TutorialOverlayRect();
                UGUI_Icon rect = m_overlayRectangles[i];                    
                addChild(m_overlayRectangles[i]);
                m_overlayRectangles[i].mouse_opaque = true;
                rect.m_alpha_blend = true;
                // Fades each strip once, from fully transparent to the alpha read from settings,
                // over the duration read from settings.
                rect.enqueuePropertyAnimator("color", new UGUI.Animations.UGUI_ColorAnimator
                {
                    m_from = new Color(1f, 1f, 1f, 0f),
                    m_to = new Color(1f, 1f, 1f, ModelSettings.get.getFloat("tutorialOverlayFadeAlpha")),
                    looped = UGUI.Animations.UGUI_Animator.ELoop.NONE,
                    m_duration = ModelSettings.get.getFloat("tutorialOverlayFadeDuration"),
                    m_easing = Easing.EasingType.EASE_IN
                });

                if (m_config.hideOnBackgroundClicked)
                {
                    rect.generate_click = true;
                    rect.addEventListener(UGUI_Event.EType.eClick, new UGUI_OnEvent(onOverlayClicked));
                }
            }

            m_tooltipRectangle = new UGUI_Component();
            if (!String.IsNullOrEmpty(m_config.tooltipText))
            {
                m_tooltipRectangle.tooltip_text = m_config.tooltipText;
                m_tooltipRectangle.show_tooltip = true;
                m_tooltipRectangle.permanent_tooltip = true;
            }
            addChild(m_tooltipRectangle);
        }

        private void refreshRectangles()
        {
            // Converts the target's own bounds to desktop coordinates and grows them by the
            // margin. Example: a 200×80 target at desktop (100, 50) with margin 5 gives xMin 95,
            // xMax 305, yMin 45, yMax 135, so the top strip is 45 high, the left strip is 95 wide
            // at y 45, the right strip starts at x 305 and the bottom strip starts at y 135.
            Rect rect = m_componentToBeSurrounded.transformWindowToDesktop(new Rect(0, 0, m_componentToBeSurrounded.rectangle.width, m_componentToBeSurrounded.rectangle.height));
            rect.xMin -= m_config.pixelMargin;
            rect.xMax += m_config.pixelMargin;
            rect.yMin -= m_config.pixelMargin;
            rect.yMax += m_config.pixelMargin;
            //rectangle behind top of the surrounded component
            m_overlayRectangles[0].x = m_overlayRectangles[0].y = 0;
            // The +1 on sizes here and below makes each strip reach one pixel past the edge it
            // meets, into its neighbour or past the top window.
            m_overlayRectangles[0].width = getTopWindow().width+1;
            m_overlayRectangles[0].height = rect.yMin;

            //rectangle behind left side of the surrounded component
            m_overlayRectangles[1].x = 0;
            m_overlayRectangles[1].y = rect.yMin;
            m_overlayRectangles[1].width = rect.xMin;
            m_overlayRectangles[1].height = rect.height + 1;

            //rectangle behind right side of the surrounded component
            m_overlayRectangles[2].x = rect.xMax;
            m_overlayRectangles[2].y = rect.yMin;
            m_overlayRectangles[2].width = getTopWindow().width - rect.xMax + 1;
            m_overlayRectangles[2].height = rect.height + 1;

            //rectangle behind bottom side of the surrounded component
            m_overlayRectangles[3].x = 0;
            m_overlayRectangles[3].y = rect.yMax;
            m_overlayRectangles[3].width = getTopWindow().width+1;
            m_overlayRectangles[3].height = getTopWindow().height - rect.yMax + 1;

            for (int i = 0; i < m_overlayRectangles.Length; i++)
            {
                UGUI_TutorialOverlayRect overlayRectangle = m_overlayRectangles[i];
                // The old rule is removed first, so each refresh replaces the rule that pins the
                // strip at the x and y just computed instead of adding another.
                removeRule(overlayRectangle);
                addRule(overlayRectangle, new UGUI_RelativeLayout.RuleDescription
                {
                    h_rule = UGUI_Component.EPositioning.eLeft,
                    h_param = overlayRectangle.x,
                    v_rule = UGUI_Component.EPositioning.eTop,
                    v_param = overlayRectangle.y,
                });
            }

            //tooltip rectangle
            m_tooltipRectangle.x = rect.xMin;
            m_tooltipRectangle.y = rect.yMin;
            m_tooltipRectangle.width = rect.width;
            m_tooltipRectangle.height = rect.height;
            removeRule(m_tooltipRectangle);
            addRule(m_tooltipRectangle, new UGUI_RelativeLayout.RuleDescription
            {
                h_rule = UGUI_Component.EPositioning.eLeft,
                h_param = m_tooltipRectangle.x,
                v_rule = UGUI_Component.EPositioning.eTop,
                v_param = m_tooltipRectangle.y
            });
        }

        void onOverlayClicked(UGUI_Event ev)
        {
            // Registered only when hideOnBackgroundClicked is set; a click on any strip removes
            // the whole overlay.
            hide();
        }
    }
}
