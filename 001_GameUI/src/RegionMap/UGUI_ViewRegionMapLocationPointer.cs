/*
 * Drives one clickable location marker on the region map. Public setters store each change in a
 * private field, raise a matching dirty flag and call invalidateProperties. commitProperties later
 * applies only the flagged parts to the child widgets inherited from the base pointer, so several
 * changes are applied together in one pass. refreshLocationMode chooses which gate, regular,
 * premium and custom pointer icons are visible from the airport flag, the premium flag and the
 * mode, then places the name label and animates its alpha. Mouse enter, leave and click events are
 * stopped and passed to one listener as UserAction records, and the tooltip is built on request
 * from the public tooltip fields.
 */
using UGUI;
using UGUI.Animations;
using UnityEngine;

namespace RegionMap
{
    public class UGUI_ViewRegionMapLocationPointer : GameUI.UGUI_RegionMapLocationPointer
    {
        public UGUI_ViewRegionMapLocationPointer()
        {
            // These three flags let the pointer receive the hover and click events whose handlers
            // createChildren registers.
            mouse_opaque = true;
            report_mouse_over = true;
            generate_click = true;
        }

        /// <summary>
        /// Passed unchanged in every UserAction. It is also read by refreshCustomMapIcons, so it
        /// must be assigned before customMapIcons is set to true.
        /// </summary>
        public Locations.Location location;
        private bool m_isAirport = false;
        private bool m_premium = false;
        private bool m_customMapIcons = false;
        private bool m_dirtyCustomMapIcons = false;

        /// <summary>
        /// These tooltip fields have no dirty flags. They are read only in BuildTooltipComponent,
        /// so a change affects tooltips built after it.
        /// </summary>
        public string tooltipTopDescription = string.Empty;
        public string tooltipMiddleDescription = string.Empty;
        public string tooltipBottomDescription = string.Empty;

        public bool isAirport
        {
            get
            {
                return m_isAirport;
            }
            set
            {
                // The equality guard means assigning the current value raises no dirty flag and
                // triggers no refresh. The other setters follow the same pattern.
                if (m_isAirport != value)
                {
                    m_isAirport = value;
                    // isAirport and premium raise the location-mode flag because
                    // refreshLocationMode reads both when it chooses icons and the label position.
                    m_dirtyLocationMode = true;
                    invalidateProperties();
                }
            }
        }

        public bool premium
        {
            get
            {
                return m_premium;
            }
            set
            {
                if (m_premium != value)
                {
                    m_premium = value;
                    m_dirtyLocationMode = true;
                    invalidateProperties();
                }
            }
        }

        public bool customMapIcons
        {
            get
            {
                return m_customMapIcons;
            }
            set
            {
                if (m_customMapIcons != value)
                {
                    m_customMapIcons = value;
                    // Only the icon paths depend on this flag. Visibility of the custom icons is
                    // decided by refreshLocationMode from the mode alone.
                    m_dirtyCustomMapIcons = true;
                    invalidateProperties();
                }
            }
        }

        private ELocationMode m_locationMode = ELocationMode.OFF;
        private bool m_dirtyLocationMode = false;

        public ELocationMode locationMode
        {
            get
            {
                return m_locationMode;
            }
            set
            {
                if (m_locationMode != value)
                {
                    m_locationMode = value;
                    m_dirtyLocationMode = true;
                    invalidateProperties();
                }
            }
        }

        private bool m_dirtyLocationName = false;
        private string m_locationName = string.Empty;
        public string locationName
        {
            get
            {
                return m_locationName;
            }
            set
            {
                if (m_locationName != value)
                {
                    m_locationName = value;
                    m_dirtyLocationName = true;
                    invalidateProperties();
                }
            }
        }

        private bool m_isTournament = false;
        private bool m_dirtyIsTournament = false;

        public bool isTournament
        {
            get
            {
                return m_isTournament;
            }
            set
            {
                if (m_isTournament != value)
                {
                    m_isTournament = value;
                    m_dirtyIsTournament = true;
                    invalidateProperties();
                }
            }
        }

        /// <summary>
        /// Text shown in m_label_index, which refreshLocationMode hides for airports and premium
        /// locations.
        /// </summary>
        private string m_locationOrder = string.Empty;
        private bool m_dirtyLocationOrder = false;

        /// <summary>
        /// Copied into the tooltip by BuildTooltipComponent. They have no effect on the pointer
        /// itself.
        /// </summary>
        public bool tooltipRequiredTickets = false;
        public uint tooltipRequiredTicketsOwnedCount = 0;
        public PathInAssetBundle tooltipRequiredTicketsIconPath = null;


        public string locationOrder
        {
            get
            {
                return m_locationOrder;
            }
            set
            {
                if (m_locationOrder != value)
                {
                    m_locationOrder = value;
                    m_dirtyLocationOrder = true;
                    invalidateProperties();
                }
            }
        }

        /// <summary>
        /// OFF and HIGHLIGHTED show the same icons. They differ only in the name label: HIGHLIGHTED
        /// fades it in, OFF fades it out.
        /// </summary>
        public enum ELocationMode
        {
            OFF,
            HIGHLIGHTED,
            SELECTED,
            LOCKED
        }

        /// <summary>
        /// A snapshot of the event kind, the pointer's mode at that moment and its location, built
        /// fresh for each event.
        /// </summary>
        public class UserAction
        {
            public enum EAction
            {
                CLICK,
                MOUSE_ENTER,
                MOUSE_LEAVE
            }

            public EAction action;
            public ELocationMode mode;
            public Locations.Location location;
        }

        public delegate void OnUserAction( UserAction action );

        /// <summary>
        /// A single listener slot. While it is null, mouse events are still stopped but nothing is
        /// reported.
        /// </summary>
        public OnUserAction listenerOnUserAction;

        #region Progress

        /// <summary>
        /// Rendered as "numerator/denominator" with no division, so a zero denominator is safe: for
        /// example 0 and 0 show "0/0".
        /// </summary>
        private int m_progressNominator = 0;
        private int m_progressDenominator = 0;
        private bool m_dirtyProgress = false;
        private bool m_showProgress = false;
        private bool m_dirtyShowProgress = false;

        public int progressNominator
        {
            get
            {
                return m_progressNominator;
            }
            set
            {
                if (m_progressNominator != value)
                {
                    m_progressNominator = value;
                    m_dirtyProgress = true;
                    invalidateProperties();
                }
            }
        }

        public int progressDenominator
        {
            get
            {
                return m_progressDenominator;
            }
            set
            {
                if (m_progressDenominator != value)
                {
                    m_progressDenominator = value;
                    m_dirtyProgress = true;
                    invalidateProperties();
                }
            }
        }

        public bool showProgress
        {
            get
            {
                return m_showProgress;
            }
            set
            {
                if (m_showProgress != value)
                {
                    m_showProgress = value;
                    m_dirtyShowProgress = true;
                    invalidateProperties();
                }
            }
        }
        #endregion

        public override void createChildren()
        {
            // Runs first because the labels and icons used below are created by the base pointer.
            base.createChildren();

            // Forces the first commitProperties to write the name, order, progress text and icon
            // set even if no setter has run. Visibility of the progress and tournament labels is
            // set directly below instead. The custom icon paths stay untouched until
            // customMapIcons changes.
            m_dirtyLocationName = true;
            m_dirtyLocationMode = true;
            m_dirtyLocationOrder = true;
            m_dirtyProgress = true;

            // The name label starts fully transparent, so the first mode refresh fades it in from
            // alpha 0, or keeps it hidden for OFF and LOCKED.
            m_label_name.color = new Color(1,1,1,0); // a = 0

            m_label_progress.visible = showProgress;

            m_label_tournament.visible = isTournament;

            addEventListener(UGUI_Event.EType.eMouseEnter, onMouseEnter);
            addEventListener(UGUI_Event.EType.eMouseLeave, onMouseLeave);
            addEventListener(UGUI_Event.EType.eClick, onClick);

            // The tooltip uses horizontal-center and top rules with a 20-pixel vertical offset.
            tooltip_positioning = new TooltipPositioning()
            {
                rule_h = EPositioning.eCenter,
                rule_v = EPositioning.eTop,
                offset_h = 0,
                offset_v = 20
            };

            m_icon_championship.visible = false;
        }

        public override void commitProperties()
        {
            // The base pointer commits its own state before this class updates the inherited
            // widgets.
            base.commitProperties();

            if (m_dirtyLocationMode == true)
            {
                m_dirtyLocationMode = false;
                refreshLocationMode();
            }

            if (m_dirtyLocationName == true)
            {
                m_dirtyLocationName = false;
                m_label_name.text = locationName;
            }

            if (m_dirtyLocationOrder == true)
            {
                m_dirtyLocationOrder = false;
                m_label_index.text = locationOrder;
            }

            if (m_dirtyProgress == true)
            {
                m_dirtyProgress = false;

                // Example: numerator 3 and denominator 5 give the text "3/5".
                m_label_progress.text = progressNominator.ToString() + "/" + progressDenominator.ToString();
            }

            if (m_dirtyShowProgress == true)
            {
                m_dirtyShowProgress = false;

                m_label_progress.visible = showProgress;
            }

            if (m_dirtyCustomMapIcons == true)
            {
                m_dirtyCustomMapIcons = false;
                refreshCustomMapIcons();
            }

            if (m_dirtyIsTournament == true)
            {
                m_dirtyIsTournament = false;
                m_label_tournament.visible = isTournament;
            }
        }

        /// <summary>
        /// Copies the enabled and disabled map icon paths from the location when custom icons are
        /// on, and clears both paths to null when they are off.
        /// </summary>
        private void refreshCustomMapIcons()
        {
            if (m_customMapIcons == true)
            {
                m_icon_pointer_custom_disabled.path = location.getPathToIconMapDisabled();
                m_icon_pointer_custom_enabled.path = location.getPathToIconMapEnabled();
            }
            else
            {
                m_icon_pointer_custom_disabled.path = null;
                m_icon_pointer_custom_enabled.path = null;
            }
        }

        /// <summary>
        /// Each icon's visibility is a separate boolean expression. For a given airport/premium
        /// pair and mode, exactly one icon from the gate, regular and premium sets is shown.
        /// Example: not an airport, premium, SELECTED shows only m_icon_pointer_premium_current
        /// from those nine.
        /// </summary>
        private void refreshLocationMode()
        {
            // "LOCKED" always displays custom disabled
            m_icon_gate_active.visible = isAirport && (locationMode == ELocationMode.HIGHLIGHTED || locationMode == ELocationMode.OFF);
            m_icon_gate_current.visible = isAirport && locationMode == ELocationMode.SELECTED;
            m_icon_gate_inactive.visible = isAirport && locationMode == ELocationMode.LOCKED;

            m_icon_pointer_active.visible = !isAirport && !premium && (locationMode == ELocationMode.HIGHLIGHTED || locationMode == ELocationMode.OFF);
            m_icon_pointer_current.visible = !isAirport && !premium && locationMode == ELocationMode.SELECTED;
            m_icon_pointer_inactive.visible = !isAirport && !premium && locationMode == ELocationMode.LOCKED;

            m_icon_pointer_premium_active.visible = !isAirport && premium && (locationMode == ELocationMode.HIGHLIGHTED || locationMode == ELocationMode.OFF);
            m_icon_pointer_premium_current.visible = !isAirport && premium && locationMode == ELocationMode.SELECTED;
            m_icon_pointer_premium_inactive.visible = !isAirport && premium && locationMode == ELocationMode.LOCKED;

            // The custom pair depends only on the mode, not on the airport or premium flags. They
            // show an image only when refreshCustomMapIcons has given them paths.
            m_icon_pointer_custom_disabled.visible = locationMode == ELocationMode.LOCKED;
            m_icon_pointer_custom_enabled.visible = locationMode != ELocationMode.LOCKED;

            m_label_index.visible = !isAirport && !premium;

            // Premium pointers center the name vertically at 65 percent from the left. All others
            // place it at 50 percent with a bottom rule and a -21 offset.
            if (premium)
            {
                addRule(m_label_name, new UGUI_RelativeLayout.RuleDescription(){h_rule = EPositioning.ePercentLeft, v_rule = EPositioning.eCenter, h_param = 65f, v_param = 0f});
            }
            else
            {
                addRule(m_label_name, new UGUI_RelativeLayout.RuleDescription()
                    {
                        h_rule = EPositioning.ePercentLeft,
                        v_rule = EPositioning.eBottom,
                        h_param = 50f,
                        v_param = -21f
                    });
            }


            m_icon_padlock.visible = (locationMode == ELocationMode.LOCKED);

            // Both fade-in and fade-out take 0.2 seconds.
            float duration_on = 0.2f;
            float duration_off = 0.2f;

            switch (locationMode)
            {
                case ELocationMode.LOCKED:
                    // LOCKED sets the name color to grey and queues a zero-duration animation from
                    // transparent to transparent, so the name is hidden at once. The progress
                    // label color is not touched here, so it keeps the color from the previous
                    // mode.
                    m_label_name.content_color = new Color32(165, 165, 165, 255);

                    m_label_name.enqueuePropertyAnimator("color", new UGUI_ColorAnimator()
                    {
                        m_duration = 0,
                        m_from = new Color(1,1,1,0),
                        m_to = new Color(1,1,1,0),
                        looped = UGUI_Animator.ELoop.NONE,
                        m_easing = Easing.EasingType.EASE_OUT,
                    }, true);
            
                    break;
                case ELocationMode.SELECTED:
                    m_label_name.content_color = new Color32(233, 231, 25, 255);
                    m_label_progress.content_color = new Color32(233, 231, 25, 255);
                    // Animating from the label's current color lets a mode change during a running
                    // fade continue from the present alpha instead of jumping.
                    m_label_name.enqueuePropertyAnimator("color", new UGUI_ColorAnimator()
                    {
                        m_duration = duration_on,
                        m_from = m_label_name.color,
                        m_to = new Color(1,1,1,1),
                        looped = UGUI_Animator.ELoop.NONE,
                        m_easing = Easing.EasingType.EASE_OUT,
                    }, true);
                    break;
                case ELocationMode.HIGHLIGHTED:
                    m_label_name.content_color = new Color32(255, 255, 255, 255);
                    m_label_progress.content_color = new Color32(255, 255, 255, 255);
                    m_label_name.enqueuePropertyAnimator("color", new UGUI_ColorAnimator()
                    {
                        m_duration = duration_on,
                        m_from = m_label_name.color,
                        m_to = new Color(1,1,1,1),
                        looped = UGUI_Animator.ELoop.NONE,
                        m_easing = Easing.EasingType.EASE_OUT,
                    }, true);
                    break;
                // Reached for OFF. The name fades out to alpha 0 over 0.2 seconds while the text
                // colors return to white.
                default:
                    m_label_name.content_color = new Color32(255, 255, 255, 255);
                    m_label_progress.content_color = new Color32(255, 255, 255, 255);
                    m_label_name.enqueuePropertyAnimator("color", new UGUI_ColorAnimator()
                    {
                        m_duration = duration_off,
                        m_from = m_label_name.color,
                        m_to = new Color(1,1,1,0),
                        looped = UGUI_Animator.ELoop.NONE,
                        m_easing = Easing.EasingType.EASE_OUT,
                    }, true);
                    break;
            }
        }

        private void onMouseEnter(UGUI_Event ev)
        {
            // Stopping propagation keeps containers beneath the pointer from also handling the
            // same hover or click.
            ev.stop_propagation = true;

            if (listenerOnUserAction != null)
            {
                listenerOnUserAction(new UserAction()
                    {
                        action = UserAction.EAction.MOUSE_ENTER,
                        mode = locationMode,
                        location = location
                    });
            }
        }

        private void onMouseLeave(UGUI_Event ev)
        {
            ev.stop_propagation = true;

            if (listenerOnUserAction != null)
            {
                listenerOnUserAction(new UserAction()
                    {
                        action = UserAction.EAction.MOUSE_LEAVE,
                        mode = locationMode,
                        location = location
                    });
            }
        }

        private void onClick(UGUI_Event ev)
        {
            ev.stop_propagation = true;

            if (listenerOnUserAction != null)
            {
                listenerOnUserAction(new UserAction()
                    {
                        action = UserAction.EAction.CLICK,
                        mode = locationMode,
                        location = location
                    });
            }
        }

        public override UGUI_ToolTip BuildTooltipComponent(TooltipPositioning positioning)
        {
            // Builds a new tooltip from the current values of the tooltip fields and passes the
            // owner's positioning through unchanged.
            return new UGUI_ViewTooltipForRegionMap()
            {
                topText = tooltipTopDescription,
                middleText = tooltipMiddleDescription,
                bottomText = tooltipBottomDescription,
                tooltip_owner_positioning = positioning,
                requiredTickets = tooltipRequiredTickets,
                requiredTicketsOwnedCount = tooltipRequiredTicketsOwnedCount,
                requiredTicketsIconPath = tooltipRequiredTicketsIconPath,
            };
        }
    }
}
