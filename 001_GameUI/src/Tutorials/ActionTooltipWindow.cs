/*
 * Shows up to two tutorial tooltips, each anchored to a named UI window, for the step that holds
 * this action. test reads the window and text parameters and rebuilds the tooltips. update moves
 * each tooltip onto its window every frame and hides it while no active window of that name
 * exists. endStep disposes both. The second tooltip is built only when the action has a window2
 * parameter.
 */
using UnityEngine;
using Gui;
using static GuiUtils;


namespace Tutorials
{
    public class ActionTooltipWindow : TutorialActionOperator
    {
        /// <summary>
        /// Tooltip and window name from the "window" and "text" parameters; the name is looked up
        /// again on every update, so the tooltip follows the window.
        /// </summary>
        ViewTooltipForTutorial m_tooltip;
        string m_windowName;

        /// <summary>
        /// Second pair, filled from window2 and text2; the tooltip is rebuilt by test only when
        /// window2 is non-empty.
        /// </summary>
        ViewTooltipForTutorial m_tooltip2;
        string m_windowName2;

        bool m_debug;

        public ActionTooltipWindow(bool debug): base()
        {
            m_debug = debug;
        }


        /// <summary>
        /// Always succeeds, so the action never blocks the step. A missing window only adds to the
        /// debug error text, and the tooltip is still created hidden. Each call disposes the old
        /// tooltip before building a new one in its field.
        /// </summary>
        override public bool test(ClientConnection.TutorialAction action, TutorialContext context)
        {
            m_windowName = context.getActionParameter(action, "window");
            NamedUI view = context.findUIByName(m_windowName);
            if (view == null)
            {
                if (m_debug)
                {
                    context.errorStatus = context.errorStatus + "Can not find UI: " + m_windowName;
                    Debug.Log("Can not find UI: " + m_windowName);
                }
            }
            disposeTooltip(ref m_tooltip);
            m_tooltip = new ViewTooltipForTutorial("", Model.Common.GetText(context.getActionParameter(action, "text")), SortLayer.OVER_MASK, false);
            refreshTooltip(context, m_tooltip, m_windowName);
            
            NamedUI view2 = null;
            m_windowName2 = context.getActionParameter(action, "window2");
            if (!string.IsNullOrEmpty(m_windowName2))
            {
                view2 = context.findUIByName(m_windowName2);
                if (view2 == null)
                {
                    if (m_debug)
                    {
                        context.errorStatus = context.errorStatus + "Can not find UI: " + m_windowName2;
                        Debug.Log("Can not find UI: " + m_windowName2);
                    }
                }
                disposeTooltip(ref m_tooltip2);
                m_tooltip2 = new ViewTooltipForTutorial("", Model.Common.GetText(context.getActionParameter(action, "text2")), SortLayer.OVER_MASK, false);
                refreshTooltip(context, m_tooltip2, m_windowName2);
            }
            return true;
       }

        override public void beginStep(TutorialContext context)
        {
        }

        override public void endStep(TutorialContext context)
        {
            disposeTooltip(ref m_tooltip);
            disposeTooltip(ref m_tooltip2);
        }

        override public void update(TutorialContext context)
        {
            refreshTooltip(context, m_tooltip, m_windowName);
            refreshTooltip(context, m_tooltip2, m_windowName2);
        }

        /// <summary>
        /// Does nothing for a null tooltip. Otherwise it places the tooltip over the first active
        /// UI with that name and shows it, or hides it when none is active, so a window that closes
        /// and reopens hides and restores the tooltip.
        /// </summary>
        private void refreshTooltip(TutorialContext context, ViewTooltipForTutorial tooltip, string windowName)
        {
            if (tooltip != null)
            {
                NamedUI testWindow = context.findUIByName(windowName);
                if (testWindow != null)
                {
                    TooltipManager.Get.refreshTooltipPosition(testWindow.gameObject, tooltip);
                    tooltip.visible = true;
                }
                else tooltip.visible = false;
            }
        }

        /// <summary>
        /// Takes the field by ref so the caller's field itself becomes null, and a later test or
        /// endStep passes over it.
        /// </summary>
        private void disposeTooltip(ref ViewTooltipForTutorial tooltip)
        {
            if (tooltip != null)
            {
                tooltip.dispose();
                tooltip = null;
            }
        }
    }
}
