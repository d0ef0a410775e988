/*
 * Moves named windows out of the way of other named windows: when a movable window's original
 * rectangle overlaps its obstacle, the window is animated aside, and it is moved back once the
 * obstacle is gone. Rules name both windows. The names are looked up among the desktop's
 * descendants when a rule is added and again whenever the desktop reports a child added, and
 * destroy listeners clear the references that were found. On each enter-frame event,
 * calculateRulePosition first captures the movable's original rectangle and parent rule once its
 * layout has settled, and chooses an animation target. animateRulePosition then eases toward that
 * target and writes each step back into the parent UGUI_RelativeLayout's rule. A desktop resize
 * restores the saved parent rule and waits before capturing the original again, and dispose
 * removes the desktop listeners and all rules.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UGUI
{
    public class UGUI_ComponentsAligner
    {
        /// <summary>
        /// Only eLeft and eRight on the horizontal axis and eTop and eBottom on the vertical axis
        /// are acted on; any other value keeps that axis at the original position.
        /// </summary>
        public class RuleDescription
        {
            public UGUI_Component.EPositioning horizontal_shift_direction;
            public UGUI_Component.EPositioning vertical_shift_direction;

            public string movable_window_name;
            public string obstacle_window_name;
        }

        /// <summary>
        /// Runtime state for one rule: the resolved components, the captured original placement and
        /// the animation in progress.
        /// </summary>
        private class AlignmentRule
        {
            public RuleDescription description;

            /// <summary>
            /// Stays false until initializeOriginalPosition succeeds; while it is false, animation
            /// is skipped and no target is chosen.
            /// </summary>
            public bool origin_initialized = false;
            public UGUI_RelativeLayout.RuleDescription original_movable_rule;
            public Rect movable_original_rectangle;

            public UGUI_Component movable_component;
            public UGUI_Component obstacle_component;
            public Vector2 animation_start_position;
            public Vector2 animation_final_position;

            public float animation_start_time;
            /// <summary>
            /// eWaitAfterDesktopResize means a resize is pending, eCooldown means the obstacle was
            /// destroyed and the return move is delayed, and eAvoid is normal tracking after
            /// capture.
            /// </summary>
            public EState state = EState.eNothing;
            public enum EState
            {
                eNothing,
                eWaitAfterDesktopResize,
                eCooldown,
                eAvoid
            }
            /// <summary>
            /// Both timestamps come from Time.realtimeSinceStartup, the same clock onEnterFrame
            /// passes down.
            /// </summary>
            public float obstacle_cooldown_start;
            public float desktop_resize_start;
        }

        /// <summary>
        /// Seconds taken by each eased move.
        /// </summary>
        public float m_window_animation_length = 0.2f;
        /// <summary>
        /// Minimum seconds after an animation starts before a new target is chosen.
        /// </summary>
        public float m_position_update_delay = 0.5f;
        /// <summary>
        /// Seconds to wait after the obstacle is destroyed before moving back to the original
        /// position.
        /// </summary>
        public float m_cooldown_after_obstacle_disappear = 0.2f;
        private List<AlignmentRule> m_rules = new List<AlignmentRule>();

        /// <summary>
        /// Subscribes to the desktop at construction, so the layout manager's desktop must already
        /// exist.
        /// </summary>
        public UGUI_ComponentsAligner()
        {
            UGUI_Manager.layout_manager.getDesktop().addEventListener(UGUI_Event.EType.eChildrenExistanceChanged, onDesktopHierarchyChanged);
            UGUI_Manager.layout_manager.getDesktop().addEventListener(UGUI_Event.EType.eEnterFrame, onEnterFrame);
            UGUI_Manager.layout_manager.getDesktop().addEventListener(UGUI_Event.EType.eResize, onDesktopResize);
        }

        public void dispose()
        {
            UGUI_Manager.layout_manager.getDesktop().removeEventListener(UGUI_Event.EType.eChildrenExistanceChanged, onDesktopHierarchyChanged);
            UGUI_Manager.layout_manager.getDesktop().removeEventListener(UGUI_Event.EType.eEnterFrame, onEnterFrame);
            UGUI_Manager.layout_manager.getDesktop().removeEventListener(UGUI_Event.EType.eResize, onDesktopResize);

            removeRules(); 
        }

        /// <summary>
        /// Unhooks the destroy listeners and forgets the rules; movable windows are left wherever
        /// they currently are.
        /// </summary>
        public void removeRules()
        {
            foreach (AlignmentRule rule in m_rules)
            {
                if(rule.obstacle_component!=null)
                { 
                    rule.obstacle_component.removeEventListener(UGUI_Event.EType.eOnDestroy, onObstacleDestroy);
                    rule.obstacle_component = null;
                }
                if (rule.movable_component != null)
                { 
                    rule.movable_component.removeEventListener(UGUI_Event.EType.eOnDestroy, onMovableDestroy);
                    rule.movable_component = null;
                }
            }
            m_rules.Clear();
        }

        public void addRule(RuleDescription rule)
        {
            // Tries to resolve both windows at once; if either is missing, the lookup is retried
            // on later child-added events, so the result is not needed here.
            m_rules.Add(new AlignmentRule { description = rule });

            if (findWindowsForRule(m_rules[m_rules.Count-1]))
            {
            }
        }

        void onDesktopHierarchyChanged(UGUI_Event ugui_event)
        {
            UGUI_EventChildExistanceChanged existance_event = ugui_event as UGUI_EventChildExistanceChanged;
            // Only additions matter here, because removals reach the rules through the destroy
            // listeners.
            if (!existance_event.m_child_added)
                return;

            foreach (AlignmentRule rule in m_rules)
            {
                if (findWindowsForRule(rule))
                {
                }
            }            
        }

        /// <summary>
        /// Searches only for references that are still null, so a window already found is never
        /// replaced. A newly found movable clears origin_initialized so that its placement is
        /// captured again. An obstacle that reappears during cooldown switches the state to eAvoid,
        /// which cancels the pending return. Returns true only when both windows are resolved.
        /// </summary>
        bool findWindowsForRule(AlignmentRule rule)
        {
            //find movable
            if (rule.movable_component == null)
            {
                rule.movable_component = UGUI_Manager.layout_manager.getDesktop().findDescendantByName(rule.description.movable_window_name);
                if (rule.movable_component != null)
                {
                    rule.movable_component.addEventListener(UGUI_Event.EType.eOnDestroy, onMovableDestroy);
                    rule.origin_initialized = false;
                }
            }

            //find obstacle
            if (rule.obstacle_component == null)
            {
                rule.obstacle_component = UGUI_Manager.layout_manager.getDesktop().findDescendantByName(rule.description.obstacle_window_name);
                if (rule.obstacle_component != null)
                {
                    rule.obstacle_component.addEventListener(UGUI_Event.EType.eOnDestroy, onObstacleDestroy);

                    if (rule.movable_component != null && rule.state == AlignmentRule.EState.eCooldown)
                        rule.state = AlignmentRule.EState.eAvoid;
                }
            }

            return (rule.movable_component!=null && null!=rule.obstacle_component);
        }

        /// <summary>
        /// Refuses while the movable has no positive size or still has dirty size or display-list
        /// flags, because its rectangle is not final yet; after a resize it also waits 0.1 s.
        /// Setting animation_start_time to 0 makes the update-delay check pass at once, and start
        /// equals final, so nothing moves until a target is chosen.
        /// </summary>
        bool initializeOriginalPosition(AlignmentRule rule, float time)
        {
            if (0.0f >= rule.movable_component.rectangle.width || 0.0f >= rule.movable_component.rectangle.height
                || rule.movable_component.m_dirty_component_size || rule.movable_component.m_dirty_component_display_list)
                return false;
            if (rule.state == AlignmentRule.EState.eWaitAfterDesktopResize && time - rule.desktop_resize_start < 0.1f)
                return false;

            rule.state = AlignmentRule.EState.eAvoid;
            rule.origin_initialized = true;
            rule.original_movable_rule = (rule.movable_component.m_parent as UGUI_RelativeLayout).getRule(rule.movable_component);

            rule.movable_original_rectangle = rule.movable_component.rectangle;
            rule.animation_start_time = 0.0f;
            rule.animation_start_position = new Vector2(rule.movable_original_rectangle.x, rule.movable_original_rectangle.y);
            rule.animation_final_position = new Vector2(rule.movable_original_rectangle.x , rule.movable_original_rectangle.y);
            return true;
        }

        void calculateRulePosition(AlignmentRule rule, float time)
        {
            if (rule.movable_component == null)
                return;
            if (!rule.origin_initialized && !initializeOriginalPosition(rule, time))
                return;

            // Once the cooldown has run out, the window heads back to its original spot. That call
            // resets animation_start_time, so the delay check below returns for this frame.
            if (rule.state == AlignmentRule.EState.eCooldown)
            {
                if (time - rule.obstacle_cooldown_start < this.m_cooldown_after_obstacle_disappear)
                    return;
                rule.state = AlignmentRule.EState.eNothing;

                startMovableAnimation(rule, new Vector2(rule.movable_original_rectangle.x, rule.movable_original_rectangle.y), time);
            }

            // Retargeting is throttled: with a 0.5 s delay, a new target is chosen no sooner than
            // 0.5 s after the last animation start, and each evaluation restarts that timer.
            if (this.m_position_update_delay > time - rule.animation_start_time)
                return;

            if (rule.obstacle_component == null)
                return;

            Rect intersection;
            Rect movable_rect = rule.movable_original_rectangle;
            // The overlap test uses the original rectangle, so the decision depends on where the
            // window would sit without the obstacle and does not flip once the window has moved
            // aside. If the current rectangle also overlaps, its edges are used for the
            // comparisons below.
            if (UGUI_Component.getRectsIntersection(movable_rect, rule.obstacle_component.rectangle, out intersection))
            {
                if (UGUI_Component.getRectsIntersection(rule.movable_component.rectangle, rule.obstacle_component.rectangle, out intersection))
                {
                    movable_rect = rule.movable_component.rectangle;
                }

                // Starts from the original position, so an axis whose direction is not handled
                // stays at its original coordinate.
                Vector2 new_position = new Vector2(rule.movable_original_rectangle.x, rule.movable_original_rectangle.y);

                switch (rule.description.horizontal_shift_direction)
                {
                    case UGUI_Component.EPositioning.eLeft:
                        // Left shift puts the right edge on the obstacle's left edge, for example
                        // obstacle x 300 and width 120 gives x 180. Right shift places the window
                        // one pixel past the obstacle's xMax, for example 420 gives 421.
                        if (movable_rect.xMax >= rule.obstacle_component.rectangle.x)
                            new_position.x = rule.obstacle_component.rectangle.x - movable_rect.width;
                        break;
                    case UGUI_Component.EPositioning.eRight:
                        if (movable_rect.x <= rule.obstacle_component.rectangle.xMax)
                            new_position.x = rule.obstacle_component.rectangle.xMax+1.0f;
                        break;
                }
                switch (rule.description.vertical_shift_direction)
                {
                    // Same scheme vertically: top shift ends at the obstacle's y, and bottom shift
                    // starts at its yMax plus one.
                    case UGUI_Component.EPositioning.eTop:
                        if (movable_rect.yMax >= rule.obstacle_component.rectangle.y)
                            new_position.y = rule.obstacle_component.rectangle.y - movable_rect.height;
                        break;
                    case UGUI_Component.EPositioning.eBottom:
                        if (movable_rect.y <= rule.obstacle_component.rectangle.yMax)
                            new_position.y = rule.obstacle_component.rectangle.yMax+1.0f;
                        break;
                }

                startMovableAnimation(rule, new_position, time);
            }
            else
            {
                // With no overlap the target is the original position; moveComponentToPosition
                // returns early if the window is already there.
                startMovableAnimation(rule, new Vector2(rule.movable_original_rectangle.x, rule.movable_original_rectangle.y), time);
            }
        }

        /// <summary>
        /// The animation starts from the current rectangle, so retargeting in the middle of a move
        /// continues from where the window is.
        /// </summary>
        void startMovableAnimation(AlignmentRule rule, Vector2 final_position, float start_time)
        {
            rule.animation_start_position = new Vector2(rule.movable_component.rectangle.x, rule.movable_component.rectangle.y);
            rule.animation_final_position = final_position;
            rule.animation_start_time = start_time;
        }

        void onMovableDestroy(UGUI_Event ugui_event)
        {
            foreach (AlignmentRule rule in m_rules)
            {
                if (rule.movable_component == ugui_event.instigator)
                {
                    rule.movable_component = null;
                }
            }
        }

        /// <summary>
        /// Cooldown starts only if the movable had a captured original, because otherwise there is
        /// no position to return to.
        /// </summary>
        void onObstacleDestroy(UGUI_Event ugui_event)
        {
            foreach (AlignmentRule rule in m_rules)
            {
                if (rule.obstacle_component == ugui_event.instigator)
                {
                    rule.obstacle_component = null;
                    if (rule.origin_initialized && rule.movable_component != null)
                    {
                        rule.obstacle_cooldown_start = Time.realtimeSinceStartup;
                        rule.state = AlignmentRule.EState.eCooldown;
                    }
                }
            }
        }

        /// <summary>
        /// One timestamp is shared by every rule in the frame, and calculation runs before
        /// animation so a new target takes effect in the same frame.
        /// </summary>
        void onEnterFrame(UGUI_Event ugui_event)
        {
            float time = Time.realtimeSinceStartup;
            foreach (AlignmentRule rule in m_rules)
            {
                calculateRulePosition(rule, time);
                animateRulePosition(rule, time);
            } 
        }
        
        void onDesktopResize(UGUI_Event ugui_event)
        {
            float time = Time.realtimeSinceStartup;
            foreach (AlignmentRule rule in m_rules)
            {
                if (rule.origin_initialized && rule.movable_component!=null)
                {
                    // Restores the parent rule saved at capture so the resized layout places the
                    // window by its original anchoring, then marks the rule to capture again once
                    // layout settles and at least 0.1 s has passed.
                    rule.origin_initialized = false;
                    (rule.movable_component.m_parent as UGUI_RelativeLayout).addRule(rule.movable_component, rule.original_movable_rule);
                    //rule.movable_original_rectangle may be not null in case parent not resized but it's kids resizing.
                    rule.state = AlignmentRule.EState.eWaitAfterDesktopResize;
                    rule.desktop_resize_start = time;
                }
            }
        }

        /// <summary>
        /// Ease-out quadratic: t = 1 - (1 - t)^2, so halfway through a 0.2 s move (t 0.5) the
        /// window is 0.75 of the way there. Past the length, it snaps to the final position, and
        /// Max guards against negative elapsed time.
        /// </summary>
        void animateRulePosition(AlignmentRule rule, float time)
        {
            if (rule.movable_component == null || !rule.origin_initialized)
                return;

            float anim_time_diff = time - rule.animation_start_time;
            Vector2 new_position;
            if(anim_time_diff > m_window_animation_length)
            {
                new_position = rule.animation_final_position;
            }
            else
            {
                float t = System.Math.Max(0.0f, anim_time_diff / m_window_animation_length);
                t = 1.0f - (1.0f - t) * (1.0f - t);
                new_position = Vector2.Lerp(rule.animation_start_position, rule.animation_final_position, t);
            }
            moveComponentToPosition(rule, new_position);
        }

        /// <summary>
        /// The exact equality check avoids rewriting the rule and invalidating layout when nothing
        /// changes.
        /// </summary>
        void moveComponentToPosition(AlignmentRule rule, Vector2 position)
        {
            UGUI_Component movable = rule.movable_component;
            if (movable.rectangle.x == position.x && movable.rectangle.y == position.y)
                return;

            UGUI_RelativeLayout parent_owner = movable.m_parent as UGUI_RelativeLayout;
            UGUI_RelativeLayout.RuleDescription movable_rule = parent_owner.getRule(movable);

            //position represents ideal position, try to stay close to ideal position
            switch (movable_rule.h_rule)
            {
                // For anchored rules the param is shifted by the distance still to go, for example
                // current x 200, target 180 and an h_param of 0 give -20. Other rules set x
                // directly.
                case UGUI_Component.EPositioning.eLeft: movable_rule.h_param += (position.x - movable.rectangle.x); break;
                case UGUI_Component.EPositioning.eRight: movable_rule.h_param += (position.x - movable.rectangle.x); break;
                case UGUI_Component.EPositioning.eCenter: movable_rule.h_param += (position.x - movable.rectangle.x); break;
                default: movable.x = position.x; break;
            }
            switch (movable_rule.v_rule)
            {
                case UGUI_Component.EPositioning.eTop: movable_rule.v_param += (position.y - movable.rectangle.y); break;
                case UGUI_Component.EPositioning.eBottom: movable_rule.v_param += (position.y - movable.rectangle.y); break;
                case UGUI_Component.EPositioning.eCenter: movable_rule.v_param += (position.y - movable.rectangle.y); break;
                default: movable.y = position.y; break;
            }
            // Writes the adjusted rule back, since the parent applies positions through its stored
            // rules.
            parent_owner.addRule(movable, movable_rule);
        }
    }
}
