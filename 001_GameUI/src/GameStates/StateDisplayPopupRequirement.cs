/*
 * Holds an inbox message about a gate item request or response. From that message it works out the
 * location name. start reads the location from the request when there is one, otherwise from the
 * response, keeps its name, then builds the UI and turns on the uiVisible flag. hide, unhide and
 * finish set that flag off or on around the base calls. Leaving through deleteMessageAndLeaveState
 * sends an inbox delete query and pops the state, and the Return button is switched off.
 */
using Model;
using Inbox;
using Gui;
using ClientConnection;
using SimpleStateMachine;
using UnityEngine;
using UnityEngine.UI;
using HuntingInfo;
using Locations;
using ReceivedMessage = Inbox.ReceivedMessage;

namespace GameStates
{
    public class StartParameterDisplayPopupRequirement : StartParameter
    {
        public ReceivedMessage message;
    }

    public class StateDisplayPopupRequirement : LetsHuntState
    {
        StartParameterDisplayPopupRequirement m_startParameter = null;

        string m_locationName = string.Empty;

        public StateDisplayPopupRequirement() : base()
        {

        }
        /// <summary>
        /// True only for GATE_REQUEST; any other message type, a response included, gives false.
        /// </summary>
        private bool ask
        {
            get
            {
                return this.message.type == ClientConnection.EnumTypes.InternalMessageType.GATE_REQUEST;
            }
        }

        /// <summary>
        /// Reads through m_startParameter, so it works only after start has stored the parameter.
        /// </summary>
        private ReceivedMessage message
        {
            get { return m_startParameter.message; }
        }

        #region START, FINISH, HIDE, UNHIDE, UPDATE

        public override void start(StartParameter parameter)
        {
            base.start(parameter);

            m_startParameter = parameter as StartParameterDisplayPopupRequirement;

            // Reset so an instance that is started again does not keep the previous name.
            m_locationName = string.Empty;
            
            // The request wins when both are set. If neither is set, location stays null and
            // reading Name throws, so the message must carry one of them.
            Location location = null;
            if(m_startParameter.message.gateItemRequest != null){
                location = m_startParameter.message.gateItemRequest.location;
            } else if(m_startParameter.message.gateItemResponse != null){
                location = m_startParameter.message.gateItemResponse.location;
            }
            
            m_locationName = location.Name;
            createUI();
            uiVisible = true;                        
        }

        public override void finish()
        {
            uiVisible = false;
            destroyUI();
            base.finish();
        }

        public override void hide()
        {
            // hide runs the base first and then clears visibility, while unhide sets visibility
            // before the base call, mirroring it.
            base.hide();
            uiVisible = false;
        }

        public override void unhide()
        {
            uiVisible = true;
            base.unhide();
        }
        #endregion

        #region UPDATE UI
        private bool uiVisible
        {
            set
            {
                
            }
        }
        #endregion

        #region CREATE HIDE DESTROY

        private void createUI()
        {
        }

        private void destroyUI()
        {
        }
        #endregion

        #region SIGNALS
        private void profileChanged()
        {
        }
        #endregion
        
        #region CALLBACKS
        private void deleteMessageAndLeaveState()
        {
            // The state is popped right after the query is sent, not when a reply arrives.
            Network.AskQuery(new MessageDeleteMessagesFromInboxRequest(1, null));
            popCurrentState(false);
        }
        /// <summary>
        /// With Return switched off, the state is left only through its own callbacks.
        /// </summary>
        protected override bool returnButtonEnabled()
        {
            return false;
        }
        #endregion
    }
}
