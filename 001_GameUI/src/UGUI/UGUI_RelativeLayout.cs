/*
 * Group whose children are placed by a relative layout object that the constructor installs. The
 * rule methods forward to that object and pass this container along. They do nothing, or return an
 * empty description, if component_layout has been replaced by another type. It also queues
 * animators that change a child's rule, keeping one controller per child name and mode in
 * m_animators.
 */
using UGUI.Animations;
namespace UGUI
{
    public class UGUI_RelativeLayout : UGUI_Group
    {
        /// <summary>
        /// Public copy of a child's rule, made of a horizontal and a vertical positioning, each
        /// with a numeric parameter.
        /// </summary>
        public struct RuleDescription
        {
            public EPositioning h_rule;
            public float h_param;
            public EPositioning v_rule;
            public float v_param;

            public static RuleDescription makeCenterCenter()
            {
                RuleDescription result = new RuleDescription();
                result.h_param = 0;
                result.h_rule = EPositioning.eCenter;
                result.v_param = 0;
                result.v_rule = EPositioning.eCenter;
                return result;
            }
        }

        public UGUI_RelativeLayout()
        {
            component_layout = new UGUI_ComponentLayoutRelative();
        }


        /// <summary>
        /// The position is set before the child is added.
        /// </summary>
        public void addChildXY(UGUI_Component child, float x, float y)
        {
            child.x = x;
            child.y = y;
            addChild(child);
        }

        public void addRule(UGUI_Component child, RuleDescription rule)
        {
            UGUI_ComponentLayoutRelative relativeLayout = component_layout as UGUI_ComponentLayoutRelative;
            if (relativeLayout != null)
            {
                relativeLayout.addRule(this, child, new UGUI_ComponentLayoutRelative.ChildRuleDescription()
                {
                    h_rule = rule.h_rule,
                    h_param = rule.h_param,
                    v_rule = rule.v_rule,
                    v_param = rule.v_param
                });
            }
        }

        public void removeRule(UGUI_Component child)
        {
            UGUI_ComponentLayoutRelative relativeLayout = component_layout as UGUI_ComponentLayoutRelative;
            if (relativeLayout != null)
            {
                relativeLayout.removeRule(this, child);
            }
        }

        /// <summary>
        /// If the layout is not relative, returns a default struct with zero parameters and default
        /// enum values.
        /// </summary>
        public RuleDescription getRule(UGUI_Component child)
        {
            RuleDescription descr = new RuleDescription();
            UGUI_ComponentLayoutRelative relativeLayout = component_layout as UGUI_ComponentLayoutRelative;
            if (relativeLayout != null)
            {
                var description = relativeLayout.getRule(this, child);
                descr.h_rule = description.h_rule;
                descr.h_param = description.h_param;
                descr.v_rule = description.v_rule;
                descr.v_param = description.v_param;
            }
            return descr;
        }

        public void enqueueRelativeLayoutRuleAnimator(UGUI_Component child, UGUI_RelativeLayoutRuleAnimatorsController.EMode mode, UGUI_Animator animator, bool clearRest = false)
        {
            // The key is built from the child's m_name and the mode. Children sharing an m_name
            // therefore share one controller per mode.
            string controller_name = child.m_name + "_rule_" + mode.ToString();
            UGUI_AnimatorsController animator_controller = null;
            if (!m_animators.TryGetValue(controller_name, out animator_controller))
            {
                animator_controller = new UGUI_RelativeLayoutRuleAnimatorsController(this, child, mode);
                m_animators.Add(controller_name, animator_controller);
            }
            else
            {
                // clearRest matters only for an existing controller; a new one starts with no
                // animators.
                if (clearRest)
                {
                    animator_controller.clearAnimators();
                }
            }
            animator_controller.addAnimator(animator);
            // Set on every enqueue, whether or not the controller is new.
            this.animatorsActive = true;
        }

    }
}
