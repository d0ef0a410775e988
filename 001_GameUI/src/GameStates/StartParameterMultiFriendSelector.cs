/*
 * Carries the inputs for a multi-friend selection screen: title, text and button strings,
 * candidate profiles, an initial selection count, and an optional callback that receives the
 * chosen profiles on share.
 */
using Tournaments;
using SimpleStateMachine;
using System.Collections.Generic;
using SocialConnection;

namespace GameStates
{
	public class StartParameterMultiFriendSelector : StartParameter
	{
		public string title;
		public string text;
        public string button;

        public List<SocialProfile> friends;
        public int howManySelectAtStart;
        public OnClickShare listenerOnShare = null;
        public bool closeAfterShare = false;

        public delegate void OnClickShare(List<SocialProfile> selection);


	}
}
