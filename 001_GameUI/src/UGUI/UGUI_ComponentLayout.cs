/*
 * Layout strategies that a component hands its children to when their sizes and positions must be
 * recomputed. Both concrete layouts take the owner's unscaled size and subtract its padding to get
 * a content area. They then size each visible child from its explicit or measured value or, in
 * percentage mode, from a share of that content area, and clamp the result through the child's
 * constraint methods. The default layout only sizes children. The relative layout also places each
 * child by a per-child rule stored under its window_id, and forgets that rule when the child is
 * detached.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace UGUI
{
    //layout for Component that can have children. must know how to update children's rectangles
    public abstract class UGUI_ComponentLayout
    {
        /// <summary>
        /// Receives the owner's full unscaled size with padding included; both implementations here
        /// subtract the padding themselves before sizing children.
        /// </summary>
        public abstract void updateDisplayList(UGUI_Component owner, float unscaled_width, float unscaled_height);
        /// <summary>
        /// Hooks called when a child joins or leaves the owner, so a layout that keeps per-child
        /// state can update it.
        /// </summary>
        public abstract void onAttachChild(UGUI_Component owner, UGUI_Component child);
        public abstract void onDetachChild(UGUI_Component owner, UGUI_Component child);
    }

    public class UGUI_ComponentLayoutDefault : UGUI_ComponentLayout
    {
        public UGUI_ComponentLayoutDefault()
        {
        }

        public override void updateDisplayList(UGUI_Component owner, float unscaled_width, float unscaled_height)
        {
            // Content width is the given width minus horizontal padding, for example 200 wide with
            // 10 + 10 padding gives 180.
            float w = unscaled_width - (owner.padding_left + owner.padding_right);
            float h = unscaled_height - (owner.padding_top + owner.padding_bottom);

            //Stretch kids
            for (int i = 0; i < owner.m_children.Count; i++)
            {
                UGUI_Component child = owner.m_children[i];
                // Hidden children are skipped entirely, so they keep whatever size they had from
                // an earlier pass.
                if (!child.visible)
                    continue;

                float element_width = child.getExplicitOrMeasuredWidth();
                // A percentage width is taken from the padded content width, for example 50
                // percent of 180 gives 90.
                if (child.width_mode == UGUI_Component.ESizeMode.ePercentage)
                    element_width = w * child.percent_width * 0.01f;
                float element_height = child.getExplicitOrMeasuredHeight();
                if (child.height_mode == UGUI_Component.ESizeMode.ePercentage)
                    element_height = h * child.percent_height * 0.01f;

                // Constraints are applied after the percentage step, so min and max limits win
                // over a percentage size.
                child.setActualSize(child.constraintWidth(element_width), child.constraintHeight(element_height));
            } 
        }

        /// <summary>
        /// The default layout keeps no per-child data, so attaching and detaching need no work
        /// here.
        /// </summary>
        public override void onAttachChild(UGUI_Component owner, UGUI_Component child)
        {

        }

        public override void onDetachChild(UGUI_Component owner, UGUI_Component child)
        {

        }
    }

    public class UGUI_ComponentLayoutRelative : UGUI_ComponentLayout
    {
        /// <summary>
        /// One horizontal and one vertical placement rule for a child; each param is a pixel offset
        /// or a percentage, depending on which rule it goes with.
        /// </summary>
        public struct ChildRuleDescription
        {
            public UGUI_Component.EPositioning h_rule;
            public float h_param;

            public UGUI_Component.EPositioning v_rule;
            public float v_param;
        }

        /// <summary>
        /// Rules are keyed by the child's window_id, not by its position in the child list, so
        /// reordering children keeps their rules; two children sharing an id would share one rule.
        /// </summary>
        private SortedList<int, ChildRuleDescription> m_rules = new SortedList<int, ChildRuleDescription>();
        public UGUI_ComponentLayoutRelative()
        {
        }

        /// <summary>
        /// Replaces any earlier rule for the same child, then marks the owner's display list dirty
        /// so the next layout pass applies the new rule.
        /// </summary>
        public void addRule(UGUI_Component owner, UGUI_Component child, ChildRuleDescription rule)
        {
            m_rules[child.window_id] = rule;
            owner.invalidateDisplayList();
        }
        /// <summary>
        /// Invalidates only when a rule was actually removed, so detaching a child that had no rule
        /// costs nothing.
        /// </summary>
        public void removeRule(UGUI_Component owner, UGUI_Component child)
        {
            if(m_rules.ContainsKey(child.window_id))
            {
                m_rules.Remove(child.window_id);
                owner.invalidateDisplayList();
            }
        }
        /// <summary>
        /// Returns a copy of the stored struct, so editing the result changes nothing until it is
        /// passed back through addRule. A child with no rule gets an eNone/eNone rule stored, which
        /// leaves its current x and y untouched. Storing this default does not invalidate the
        /// owner.
        /// </summary>
        public ChildRuleDescription getRule(UGUI_Component owner, UGUI_Component child)
        {
            int index = m_rules.IndexOfKey(child.window_id);
            if (index != -1)
                return m_rules.Values[index];

            ChildRuleDescription rule = new ChildRuleDescription{ h_rule = UGUI_Component.EPositioning.eNone, v_rule = UGUI_Component.EPositioning.eNone };
            m_rules[child.window_id] = rule;
            return rule;
        }
        public override void updateDisplayList(UGUI_Component owner, float unscaled_width, float unscaled_height)
        {
            float w = unscaled_width - (owner.padding_left + owner.padding_right);
            float h = unscaled_height - (owner.padding_top + owner.padding_bottom);

            //position kids
            for (int i=0; i < owner.m_children.Count; i++)
            {
                UGUI_Component child = owner.m_children[i];
                if (!child.visible)
                    continue;

                //get position
                ChildRuleDescription rule = getRule(owner, child);

                // Starts from the child's current position, which is what eNone keeps.
                Vector2 new_child_pos = new Vector2(child.x, child.y);
                float element_width = child.getExplicitOrMeasuredWidth();
                if (child.width_mode == UGUI_Component.ESizeMode.ePercentage)
                    element_width = w * child.percent_width * 0.01f;
                float element_height = child.getExplicitOrMeasuredHeight();
                if (child.height_mode == UGUI_Component.ESizeMode.ePercentage)
                    element_height = h * child.percent_height * 0.01f;

                element_width = child.constraintWidth(element_width);
                element_height = child.constraintHeight(element_height);
                // The size is set before positioning because the right, bottom and center rules
                // use the element size.
                child.setActualSize(element_width, element_height);

                // Left, top and absolute all use the param as an offset from the content origin.
                // Right aligns the far edge, for example w 180, width 40, param -5 gives 135.
                // Center gives (180 - 40) / 2 + param = 70 + param. The percent variants scale the
                // param by w. Values not listed here, such as ePercentTop, leave x as child.x.
                switch (rule.h_rule)
                {
                    case UGUI_Component.EPositioning.eNone: new_child_pos.x = child.x; break;
                    case UGUI_Component.EPositioning.eAbsolute: new_child_pos.x = rule.h_param; break;
                    case UGUI_Component.EPositioning.eLeft: new_child_pos.x = rule.h_param; break;
                    case UGUI_Component.EPositioning.eTop: new_child_pos.x = rule.h_param; break;
                    case UGUI_Component.EPositioning.eRight: new_child_pos.x = w - element_width + rule.h_param; break;
                    case UGUI_Component.EPositioning.eBottom: new_child_pos.x = w - element_width + rule.h_param; break;
                    case UGUI_Component.EPositioning.eCenter: new_child_pos.x = (w - element_width) * 0.5f + rule.h_param; break;

                    case UGUI_Component.EPositioning.ePercentLeft: new_child_pos.x = rule.h_param * w * 0.01f; break;
                    case UGUI_Component.EPositioning.ePercentRight: new_child_pos.x = w - element_width + rule.h_param * w * 0.01f; break;
                    case UGUI_Component.EPositioning.ePercentCenter: new_child_pos.x = (w - element_width) * 0.5f + rule.h_param * w * 0.01f; break;
                }

                // Mirrors the horizontal rules on the content height. ePercentLeft and
                // ePercentRight are not listed here, so they leave y as child.y.
                switch (rule.v_rule)
                {
                    case UGUI_Component.EPositioning.eNone: new_child_pos.y = child.y; break;
                    case UGUI_Component.EPositioning.eAbsolute: new_child_pos.y = rule.v_param; break;
                    case UGUI_Component.EPositioning.eLeft: new_child_pos.y = rule.v_param; break;
                    case UGUI_Component.EPositioning.eTop: new_child_pos.y = rule.v_param; break;
                    case UGUI_Component.EPositioning.eRight: new_child_pos.y = h - element_height + rule.v_param; break;
                    case UGUI_Component.EPositioning.eBottom: new_child_pos.y = h - element_height + rule.v_param; break;
                    case UGUI_Component.EPositioning.eCenter: new_child_pos.y = (h - element_height) * 0.5f + rule.v_param; break;

                    case UGUI_Component.EPositioning.ePercentTop: new_child_pos.y = rule.v_param * h * 0.01f; break;
                    case UGUI_Component.EPositioning.ePercentBottom: new_child_pos.y = h - element_height + rule.v_param * h * 0.01f; break;
                    case UGUI_Component.EPositioning.ePercentCenter: new_child_pos.y = (h - element_height) * 0.5f + rule.v_param * h * 0.01f; break;
                }

                // The position is computed in the padding-reduced space; no padding offset is
                // added at this step.
                child.move(new_child_pos.x, new_child_pos.y);
            }
        }
        public override void onAttachChild(UGUI_Component owner, UGUI_Component child)
        {

        }

        /// <summary>
        /// Dropping the rule on detach keeps m_rules from holding entries for children that are
        /// gone; the owner is invalidated only if a rule existed.
        /// </summary>
        public override void onDetachChild(UGUI_Component owner, UGUI_Component child)
        {
            removeRule(owner, child);
        }
    }
}
