/*
 * Debug state that shows a tutorial-activation window and closes it on request. createUI builds
 * the view, wires its single user-action callback and refreshes it; start then makes it visible.
 * hide and unhide only toggle the view's visibility, and finish disposes it. The view reports
 * button clicks back through onUserAction.
 */
using Locations;
using ProtoBuf;
using Animals;
using Items;
using Model;
using Tutorials;
using UnityEngine;

namespace GameStates
{
    public class StateDisplayDebugTutorialsActivation : LetsHuntState
    {
        private ViewDebugTutorialsActivator m_view;

        public StateDisplayDebugTutorialsActivation()
        {
        }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            createUI();
            showUI();
        }

        public override void finish()
        {
            destroyUI();

            base.finish();
        }

        public override void hide()
        {
            base.hide();

            hideUI();
        }

        public override void unhide()
        {
            showUI();

            base.unhide();
        }

        private void createUI()
        {
            // The callback is wired before refresh so that any action raised from then on reaches
            // onUserAction.
            m_view = new ViewDebugTutorialsActivator();
            m_view.onUserAction = onUserAction;

            m_view.refresh();
        }

        /// <summary>
        /// A close click pops this state; an activate click goes to activateButtonClicked. Other
        /// action values are ignored.
        /// </summary>
        private void onUserAction(ViewDebugTutorialsActivator.UserAction action)
        {
            switch (action.action)
            {
                case ViewDebugTutorialsActivator.UserAction.EAction.CLOSE_BUTTON_CLICKED:
                    popCurrentState();
                    break;
                case ViewDebugTutorialsActivator.UserAction.EAction.ACTIVATE_BUTTON_CLICKED:
                    activateButtonClicked();
                    break;
            }
        }

        private void activateButtonClicked()
        {
            m_view.canActivate = false;
        }

        /// <summary>
        /// Null-checked and cleared, so calling it a second time, or before createUI has run, does
        /// nothing.
        /// </summary>
        private void destroyUI()
        {
            if (m_view != null)
            {
                m_view.dispose();
                m_view = null;
            }
        }

        private void showUI()
        {
            if (m_view != null)
            {
                m_view.visible = true;
            }
        }

        private void hideUI()
        {
            if (m_view != null)
            {
                m_view.visible = false;
            }
        }
    }
}
