/*
 * Drives a location-gate screen that combines friend lists from a social service with gate-item
 * requests sent through the game server. Friend lists arrive through the two receive handlers,
 * which store the list and raise dirty flags. update and the two shouldEnable methods then
 * recompute gate and button state lazily, once per change. Location-state game events also mark
 * the gate dirty, so several events before one update cause a single refreshGateState call. Social
 * requests go out in batches: each success handler passes on to the next batch until none is left,
 * then the state returns to the map.
 */
using System.Collections.Generic;
using System.Text;
using ClientConnection;
using Model;
using SocialConnection;
using EnumTypes = ClientConnection.EnumTypes;
using Profile = Model.Profile;

namespace GameStates
{
    public class StateDisplayLocationGate : LetsHuntState
    {
        private enum EFriendsState
        {
            UNINITIALIZED,
            QUERYING,
            SUCCESS
        }

        private StartParameterStateDisplayLocationGate m_startParameter;
        private EFriendsState m_stateOfInvitableFriends;
        private EFriendsState m_stateOfRequestFriends;
        /// <summary>
        /// Each dirty flag pairs with the cached bool after it, which is recomputed only on the
        /// next call of the matching shouldEnable method. Both start false, so the buttons read
        /// false until a friend list arrives.
        /// </summary>
        private bool m_dirtyEnableInviteButton;
        private bool m_enableInviteButton;
        private bool m_dirtyEnableRequestButton;
        private bool m_enableRequestButton;
        private List<SocialProfile> m_playingFriends;
        private List<SocialProfile> m_invitableFriends;
        private bool m_dirtyGateState;

        private bool m_satisfied;

        public StateDisplayLocationGate()
        {
        }

        public override void start(SimpleStateMachine.StartParameter parameter)
        {
            base.start(parameter);

            m_stateOfInvitableFriends = EFriendsState.UNINITIALIZED;
            m_stateOfRequestFriends = EFriendsState.UNINITIALIZED;

            m_startParameter = parameter as StartParameterStateDisplayLocationGate;
            // Precondition: the parameter must be a StartParameterStateDisplayLocationGate whose
            // location has a gate state; for any other parameter type the as cast yields null and
            // this dereference throws.
            Utils.Assert(m_startParameter.location.state.gateState != null, "StateDisplayLocationGate can only handle locations with gateState != null");

            // createUI only raises m_dirtyGateState, so the first gate refresh happens on the
            // first update rather than here.
            createUI();

            // Paired with removeListener in finish; the listener marks the gate dirty on
            // location-state changes.
            GameContext.Get.localGameEvents.addListener(handleGameEvent);

            m_playingFriends = null;
            m_invitableFriends = null;

            m_stateOfInvitableFriends = EFriendsState.QUERYING;
            m_stateOfRequestFriends = EFriendsState.QUERYING;
        }

        private void onReceivePlayingFriends(List<SocialProfile> people)
        {
            // Takes a copy, so later changes to the caller's list do not reach this state, while
            // the invitable list below keeps the caller's list object. Both buttons and the gate
            // are marked dirty because each may depend on either list.
            m_playingFriends = new List<SocialProfile>(people);
            m_dirtyEnableInviteButton = true;
            m_dirtyEnableRequestButton = true;
            m_dirtyGateState = true;
            m_stateOfRequestFriends = EFriendsState.SUCCESS;
        }

        private void onReceiveInvitableFriends(List<SocialProfile> people)
        {
            m_invitableFriends = people;
            m_dirtyEnableInviteButton = true;
            m_dirtyEnableRequestButton = true;
            m_dirtyGateState = true;
            m_stateOfInvitableFriends = EFriendsState.SUCCESS;
        }

        /// <summary>
        /// Returns the cached flag, recalculating from spammed only when a friend list has arrived
        /// since the last call.
        /// </summary>
        private bool shouldEnableInviteButton(List<string> spammed)
        {
            if (m_dirtyEnableInviteButton)
            {
                m_dirtyEnableInviteButton = false;
                m_enableInviteButton = calculateStateOfInviteButton(spammed);
            }

            return m_enableInviteButton;
        }

        private bool shouldEnableRequestButton(List<string> spammed)
        {
            if (m_dirtyEnableRequestButton)
            {
                m_dirtyEnableRequestButton = false;
                m_enableRequestButton = calculateStateOfRequestButton(spammed);
            }

            return m_enableRequestButton;
        }

        private bool calculateStateOfInviteButton(List<string> spammed)
        {
            return true;
        }

        private bool calculateStateOfRequestButton(List<string> spammed)
        {
            return true;
        }

        /// <summary>
        /// Builds a new list of playing friends whose id is not in spammed, keeping their order;
        /// with no playing-friends list yet it returns an empty list. Example: playing ids a, b, c
        /// with spammed [b] give a, c.
        /// </summary>
        private List<SocialProfile> filterNotSpammedPlayableFriends(List<string> spammed)
        {
            List<SocialProfile> friendsNotYetSpammed = new List<SocialProfile>();

            if (m_playingFriends != null)
            {
                for (int i = 0; i < m_playingFriends.Count; ++i)
                {
                    if (!(spammed.Exists(x => x == m_playingFriends[i].id)))
                    {
                        friendsNotYetSpammed.Add(m_playingFriends[i]);
                    }
                }
            }

            return friendsNotYetSpammed;
        }

        public override void finish()
        {
            disposeUI();
            GameContext.Get.localGameEvents.removeListener(handleGameEvent);
            base.finish();
        }

        public override void update()
        {
            base.update();
            if (m_dirtyGateState)
            {
                m_dirtyGateState = false;
                refreshGateState();
            }
        }

        public override void freeze()
        {
            base.freeze();
        }

        public override void unfreeze()
        {
            base.unfreeze();
        }

        private void createUI()
        {
            m_dirtyGateState = true;
        }

        private void refreshGateState()
        {
            
        }

        private void disposeUI()
        {
            
        }

        protected override void onClickReturn()
        {
            popCurrentState();
        }
        
        private void missingGateItemBought()
        {
            Network.AskQuery(new MessageRegionState(m_startParameter.location.Region, null));
        }

        private void handleGameEvent(Model.GameEvent ev)
        {
            if (ev is Model.GameEvent_LocationStateChanged)
            {
                m_dirtyGateState = true;
            }
        }
        
        private void sendNextSocialRequests(List<SocialProfile> socialRequestsLeftToSend, List<SocialProfile> friendsNotYetSpammed)
        {
        }

        /// <summary>
        /// Success handler for one batch of social requests. people are those the batch reached;
        /// friendsNotYetSpammed is changed in place and carried into the next batch.
        /// </summary>
        private void onRequestSuccess(List<SocialProfile> people, List<SocialProfile> socialRequestsLeftToSend, List<SocialProfile> friendsNotYetSpammed)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Map request successfully send to following [" + people.Count + "] people: ");
            foreach (var peep in people)
            {
                sb.Append(peep.Name + " " + peep.id + ", ");
            }
            Log.Info(sb.ToString(), Log.ECategory.DEFAULT);

            List<Profile> profilesToSend = new List<Profile>();

            foreach (var acceptedPeople in people)
            {
                // Only people still pending get an in-game gate request, and each is removed once,
                // so a repeated id in people yields one Profile. Example: pending [a, b] and
                // people [b, c] leave pending [a] and send to b only.
                int index = friendsNotYetSpammed.FindIndex(y => y.id == acceptedPeople.id);
                if (index != -1)
                {
                    friendsNotYetSpammed.RemoveAt(index);
                    var profile = new Profile(acceptedPeople.id);
                    profilesToSend.Add(profile);
                }
            }

            // One GATE_REQUEST message covers every newly reached friend; no message is sent when
            // the batch added nobody.
            if (profilesToSend.Count > 0)
            {
                Inbox.SendMessage message = new Inbox.SendMessage();
                message.type = EnumTypes.InternalMessageType.GATE_REQUEST;
                message.receivers = profilesToSend;
                message.gateItemRequest = new Inbox.GateItemRequest();
                message.gateItemRequest.location = m_startParameter.location;
                Network.AskQuery(new MessageSendMessageRequest(message));
            }

            if (socialRequestsLeftToSend.Count > 0)
            {
                sendNextSocialRequests(socialRequestsLeftToSend, friendsNotYetSpammed);
            }
            else
            {
                // Last batch: refresh the region state, leave through returnToMap, then call
                // onClickInvite.
                Network.AskQuery(new MessageRegionState(m_startParameter.location.Region, null));
                returnToMap();

                onClickInvite();
            }
        }

        private void sendNextInvitableFriendsInvitations(List<SocialProfile> socialInvitationsLeftToSend)
        {
        }

        private void onInvitableFriendsInviteSuccess(int count, List<SocialProfile> socialInvitationsLeftToSend)
        {
            Log.Info("Invite successfully send to " + count + " people. ", Log.ECategory.DEFAULT);
            if (socialInvitationsLeftToSend.Count > 0)
            {
                sendNextInvitableFriendsInvitations(socialInvitationsLeftToSend);
            }
            else
            {
                returnToMap();
            }
        }

        /// <summary>
        /// Pops two states: this one and the one directly beneath it.
        /// </summary>
        private void returnToMap()
        {
            popCurrentState();
            popCurrentState();
        }
    }
}
