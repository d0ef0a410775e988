/*
 * Shows a tutor panel with a title and text for the current tutorial step, built when the action
 * is tested and disposed when the step ends.
 */
using Gui;


namespace Tutorials
{
    public class ActionTutor : TutorialActionOperator
    {
        private ViewTutorWisdom m_viewWisdom;

        public ActionTutor() : base()
        {
        }

        /// <summary>
        /// Always passes at once, and builds a new view each time it is tested. The previous view
        /// is disposed first.
        /// </summary>
        override public bool test(ClientConnection.TutorialAction action, TutorialContext context)
        {
            if (m_viewWisdom != null)
                m_viewWisdom.dispose();
            // The window parameter goes to the view unchanged, while title and text are parameter
            // values passed through Model.Common.GetText.
            m_viewWisdom = new ViewTutorWisdom(context.getActionParameter(action, "window"));
            m_viewWisdom.title = Model.Common.GetText(context.getActionParameter(action, "title"));
            m_viewWisdom.text = Model.Common.GetText(context.getActionParameter(action, "text"));
             return true;
        }

        override public void beginStep(TutorialContext context)
        {
        }

        /// <summary>
        /// Clearing the field after dispose lets the next test skip its dispose call.
        /// </summary>
        override public void endStep(TutorialContext context)
        {
            if (m_viewWisdom != null)
            {
                m_viewWisdom.dispose();
                m_viewWisdom = null;
            }
        }

        override public void update(TutorialContext context)
        {
        }
    }
}
