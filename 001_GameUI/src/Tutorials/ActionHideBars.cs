/*
 * Tutorial operator that hides the top bar when its test runs and shows the bar again when the
 * step ends, but only if this operator hid it.
 */
using GameStates;
using ClientConnection;
using Gui;
using UnityEngine;
using Model;

namespace Tutorials
{
    public class ActionHideBars : TutorialActionOperator
    {
        private bool m_hiddenTop;
        
        public ActionHideBars(bool debug)
        {
        }

        public override bool test(TutorialAction action, TutorialContext context)
        {
            ViewTopBar.hide();
            // The flag keeps endStep from unhiding a bar this operator never hid; test always
            // succeeds and hides the bar again on every call.
            m_hiddenTop = true;
            return true;
        }

        public override void beginStep(TutorialContext context)
        {
        }

        public override void endStep(TutorialContext context)
        {
            if ( m_hiddenTop )
            {
                ViewTopBar.unhide();
                m_hiddenTop = false;
            }
        }
        

        public override void update(TutorialContext context)
        {
        }

    }
    
}
