/*
 * Holds a tutorial step until the player taps the wait view: test keeps returning false until the
 * view's callback sets the tapped flag.
 */
using Gui;


namespace Tutorials
{
    public class ActionWaitForTap : TutorialActionOperator
    {
        private ViewTutorialWaitForTap viewWaitForTap;
        private bool tapped;

        public ActionWaitForTap() : base()
        {
        }

        override public bool test(ClientConnection.TutorialAction action, TutorialContext context)
        {
            // The view is built only once per step, so repeated tests keep the same view and flag;
            // endStep nulls it, and the next step's first test resets the flag.
            if (viewWaitForTap == null)
            {
                tapped = false;
                // Parsing are parameters
                string clickThroughParam = context.getActionParameter(action, "click_through", "no");
                viewWaitForTap = new ViewTutorialWaitForTap(onTap, clickThroughParam == "yes");
            }
            return tapped;
        }

        override public void beginStep(TutorialContext context)
        {
        }

        override public void endStep(TutorialContext context)
        {
            if (viewWaitForTap != null)
            {
                viewWaitForTap.dispose();
                viewWaitForTap = null;
            }
        }

        override public void update(TutorialContext context)
        {
        }

        private void onTap(UnityEngine.Vector2 pos)
        {
            tapped = true;
        }
    }
}
