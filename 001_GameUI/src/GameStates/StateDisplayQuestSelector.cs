/*
 * Debug screen for jumping to a chosen quest, built on a ViewDebugQuestSelector that opens on the
 * region given in the start parameter. Closing pops the state. Activating checks that a location,
 * its mission and a quest are all selected, then sends a move-to-quest query. The activate button
 * stays off until the reply arrives, and the view is then refreshed.
 */
using Locations;
using SimpleStateMachine;

namespace GameStates
{
    public class StartParameterQuestSelector : StartParameter
    {
        public Region initialRegion;
    }

    public class StateDisplayQuestSelector : LetsHuntState
    {
        private StartParameterQuestSelector m_startParameter;

        private ViewDebugQuestSelector m_view;

        public StateDisplayQuestSelector() { }

        public override void start(StartParameter parameter)
        {
            m_startParameter = parameter as StartParameterQuestSelector;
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
            // The view reports clicks back through onUserAction, and refresh fills it before it is
            // shown.
            m_view = new ViewDebugQuestSelector(m_startParameter.initialRegion, onUserAction);
            m_view.refresh();
        }

        private void onUserAction(ViewDebugQuestSelector.UserAction action)
        {
            switch (action.action)
            {
                case ViewDebugQuestSelector.UserAction.EAction.CLOSE_BUTTON_CLICKED:
                    popCurrentState();
                    break;
                case ViewDebugQuestSelector.UserAction.EAction.ACTIVATE_BUTTON_CLICKED:
                    activateButtonClicked();
                    break;
            }
        }

        private void activateButtonClicked()
        {
            // A missing location, mission or quest each logs a warning and returns before any
            // query is sent.
            if (m_view.location == null)
            {
                Log.Warning("no location selected!");
                return;
            }

            if (m_view.location.mission == null)
            {
                Log.Warning("no mission selected!");
                return;
            }

            if (m_view.task == null)
            {
                Log.Warning("no quest selected!");
                return;
            }

            Network.AskQuery(new ClientConnection.MessageMoveToQuest(m_view.location, m_view.task, onMoveResponse));
            // Activate stays off until onMoveResponse runs, so a second query cannot go out while
            // one is pending.
            m_view.canActivate = false;
        }

        private void onMoveResponse(ClientConnection.MissionsStateMessage response)
        {
            // The state may have finished and disposed the view before the reply arrives; in that
            // case the reply is dropped.
            if (m_view == null)
            {
                return;
            }

            m_view.canActivate = true;
            // Refreshing after the move shows the quest state reported by the server.
            m_view.refresh();
        }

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
