/*
 * Provides a single friends bar docked to the desktop's right edge that slides in and out by
 * animating its horizontal layout rule offset. Clicking the show or hide button changes isShown,
 * which only sets a dirty flag and invalidates. The work is done later in commitProperties, which
 * calls refreshShown and refreshFriends. Showing the bar also requests friends: the social API
 * list is sent to the server, which filters it to those who play, and the result rebuilds the icon
 * list, padded with empty slots. Clicks on icons, empty slots or the add button are reported to
 * registered listeners as Action objects.
 */
using UnityEngine;
using UGUI;
using SocialConnection;
using System;
using System.Collections.Generic;
using static Easing;
using UGUI.Animations;

namespace GameUI
{
	public class UGUI_ViewFriendsBar : UGUI_FriendsBar
	{
	   	/// <summary>
	   	/// Listeners receive an Action describing what the user clicked.
	   	/// </summary>
	   	public delegate void OnAction(Action action);

		/// <summary>
		/// Describes one user request. friendId is filled only for SHOW_FRIEND, from the clicked
		/// profile.
		/// </summary>
		public class Action
		{ 
			public enum EAction
			{
				ADD_FRIENDS,
				SHOW_FRIEND
			}
			public EAction action;
			public string friendId;
			
			public Action(EAction action)
			{
				this.action = action;
			}
		}

		
		const float SHOW_DURATION = 0.25f;
		/// <summary>
		/// The bar slides 100 px between hidden (offset 100) and shown (offset 0, flush with the
		/// right edge), taking 0.25 s each way.
		/// </summary>
		const float HIDDEN_POSITION_X = 100f;
		const float SHOWN_POSITION_X = 0f;
		
		/// <summary>
		/// The minimum gap, in real seconds, between two friend requests.
		/// </summary>
		const float QUERY_FRIENDS_MIN_INTERVAL = 5f;
		
		const int MIN_FRIEND_SLOTS = 7;
		
		static UGUI_ViewFriendsBar m_singleton;
		
		bool m_isShown = false;
		bool m_dirtyShown;
		
		OnAction m_actionListeners;
		
		float m_lastGetFriendsTime = 0;

		bool m_dirtyFriends;
		
		/// <summary>
		/// Lazily creates the bar, adds it to the desktop, and anchors its right edge with its
		/// bottom 190 px above the desktop bottom. Setting isShown to true changes it from its
		/// initial false value, so the first commit slides the bar in and requests friends.
		/// </summary>
		public static UGUI_ViewFriendsBar Get {
			get {
				if (m_singleton == null) {
					m_singleton = new UGUI_ViewFriendsBar ();
					UGUI_Manager.layout_manager.getDesktop ().addChild (m_singleton);
					UGUI_Manager.layout_manager.getDesktop ().addRule (m_singleton, new RuleDescription {
						h_rule = UGUI_Component.EPositioning.eRight,
						h_param = 0f,

                        v_rule = UGUI_Component.EPositioning.eBottom,
						v_param = -190f
					});

					m_singleton.isShown = true;
				}
				return m_singleton;
			}
		}

		bool isShown {
			get {
				return m_isShown;
			}
			set {
				// The setter reacts only to a real change, and defers the visual update to
				// commitProperties through the dirty flag.
				if (m_isShown != value) {
					m_isShown = value;
					m_dirtyShown = true;
					invalidateProperties ();
				}
			}
		}
		
		public void addActionListener(OnAction listener) {
			// Listeners are combined into one multicast delegate. Adding the same listener twice
			// makes it run twice, and -= removes one occurrence.
			m_actionListeners += listener;
		}
		
		public void removeActionListener(OnAction listener) {
			m_actionListeners -= listener;
		}

        public UGUI_ViewFriendsBar()
        {
            this.zet_order = 3500;
        }

		public override void createChildren ()
		{
			base.createChildren ();

			// At this point isShown is still false unless Get has already set it, so the show
			// button starts visible.
			m_button_hide.visible = isShown;
			m_button_show.visible = !isShown;
			
			m_button_hide.addEventListener (UGUI_Event.EType.eClick, (ev) => {
				// Stopping propagation keeps the click from also reaching components underneath.
				ev.stop_propagation = true;
				isShown = false;
			});
			
			m_button_show.addEventListener (UGUI_Event.EType.eClick, (ev) => {
				ev.stop_propagation = true;
				isShown = true;
			});
			
			m_button_add_friend.addEventListener(UGUI_Event.EType.eClick, onClickAddFriend);
			
			m_scroller.getClientArea().auto_layout = UGUI_Component.EPositioning.eLeft;
			m_scroller.getClientArea().gaps = 5f;
			
			m_scroller.padding_left = 2+5;
			m_scroller.padding_right = 3;
			
			m_scroller.m_vscrollbar.padding_left = 5;
			m_scroller.m_vscrollbar.padding_right = 5;
			m_scroller.m_vscrollbar.width += 10;
			m_scroller.m_vscrollbar.addDisplayElement(new UGUI_DisplayElement3x3Bitmap() {
				m_state = string.Empty,
				icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_frame"),
				m_rectangle = new Rect(0f, 0f, 16f, 16f),
				m_rule_h = UGUI_Component.EPositioning.eAbsolute,
				m_rule_v = UGUI_Component.EPositioning.eAbsolute,
				const_left = 2,
				const_right = 2,
				const_top = 2,
				const_bottom = 2,
				m_width_mode = UGUI_Component.ESizeMode.ePercentage,
				m_height_mode = UGUI_Component.ESizeMode.ePercentage,
				horizontal_tiling = false,
				vertical_tiling = false
			});
		}

		private void onClickAddFriend (UGUI_Event ugui_event)
		{
			// With no listeners registered, the click does nothing.
			if (m_actionListeners != null) m_actionListeners (new Action (Action.EAction.ADD_FRIENDS));
		}

		public override void commitProperties ()
		{
			base.commitProperties ();
			
			// Each flag is cleared before its refresh runs, so changes made during the refresh can
			// mark it dirty again.
			if (m_dirtyShown) {
				m_dirtyShown = false;
				refreshShown ();
			}
			
			if (m_dirtyFriends) {
				m_dirtyFriends = false;
				refreshFriends ();
			}
		}
		
		void refreshShown ()
		{
			m_button_hide.visible = isShown;
			m_button_show.visible = !isShown;
			
			// This relies on the parent being a UGUI_RelativeLayout, which Get arranges by adding
			// the bar to the desktop.
			UGUI_RelativeLayout rl = this.m_parent as UGUI_RelativeLayout;
			
			if (isShown) {
				
				rl.enqueueRelativeLayoutRuleAnimator (this, UGUI_RelativeLayoutRuleAnimatorsController.EMode.HORIZONTAL_PARAM,
                    new UGUI_FloatAnimator { m_from = HIDDEN_POSITION_X, m_to = SHOWN_POSITION_X, m_duration = SHOW_DURATION, looped = UGUI_Animator.ELoop.NONE, m_easing = EasingType.EASE_OUT}, false);

				// Every show asks for friends, but queryFriends throttles the actual request.
				queryFriends ();

			} else {

				rl.enqueueRelativeLayoutRuleAnimator(this, UGUI_RelativeLayoutRuleAnimatorsController.EMode.HORIZONTAL_PARAM,
                    new UGUI_FloatAnimator { m_from = SHOWN_POSITION_X, m_to = HIDDEN_POSITION_X, m_duration = SHOW_DURATION, looped = UGUI_Animator.ELoop.NONE, m_easing = EasingType.EASE_OUT }, false);

			}
				
		}
		
		void queryFriends ()
		{
			// realtimeSinceStartup keeps counting when the game's time scale changes. With the
			// last request at 12 s, a show at 15 s is skipped (3 is not above 5), while one at 18
			// s sends a request. Because the last time starts at 0, a show in the first 5 seconds
			// sends nothing.
			float curTime = Time.realtimeSinceStartup;
			if (curTime - m_lastGetFriendsTime > QUERY_FRIENDS_MIN_INTERVAL) {
				m_lastGetFriendsTime = curTime;

				SocialApi.Instance.getFriends (new SocialApi.OnPeopleResponse (onReceivePlayingFriends));
			}
		}
		
		/// <summary>
		/// Collects the profile ids, then asks the server which of them play. The lambda keeps the
		/// full profile list so the filtered ids can be matched back to profiles.
		/// </summary>
		void onReceivePlayingFriends (List<SocialProfile> people) {
			
			List<string> stringIds = new List <string>();
			for(int i=0;  i < people.Count; i++) {
				stringIds.Add(people[i].id);
			}

			Network.AskQuery(
			    new ClientConnection.MessageSiftPlayingFriends(
			    	stringIds, 
			    	(response) => onReceiveFilteredFriends(people, response.portalIds)
			    )
			);
		}

		void onReceiveFilteredFriends (List<SocialProfile> all, string[] players)
		{
			// The list is replaced, not appended. If players is null the list stays empty and the
			// bar shows only empty slots.
			m_playingFriends = new List <SocialProfile>();
			Dictionary<string, int> currentServerIDs = new Dictionary<string, int>();
			if (players != null)
			{
				for (int i = 0; i < players.Length; i++) {
					// The ids only serve as a lookup set. A repeated id in players makes
					// Dictionary.Add throw.
					currentServerIDs.Add(players[i], i);
				}
				
				// Profiles are kept in the order of the social list, not the server's order.
				for (int i = 0; i < all.Count; i++) {
					if (currentServerIDs.ContainsKey(all[i].id))
						m_playingFriends.Add(all[i]);
				}
			}
			m_dirtyFriends = true;
			invalidateProperties ();
		}

		List<SocialProfile> m_playingFriends	= new List<SocialProfile> ();
		void refreshFriends ()
		{
			// For example, 3 playing friends give 4 empty slots. With 9 friends the value is -2
			// and no empty slots are added.
			int empty_slots = MIN_FRIEND_SLOTS - m_playingFriends.Count;
			
			// The client area is cleared before rebuilding, so the list never accumulates icons
			// across refreshes.
			m_scroller.getClientArea ().clearChildren ();
			
			
			for (int i = 0; i < m_playingFriends.Count; i++) {
				// A fresh local is taken each iteration so every click handler captures its own
				// profile.
				SocialProfile tempProfile = m_playingFriends [i];
				UGUI_ViewFriendBarIconFull g = new UGUI_ViewFriendBarIconFull () {
					socialProfile = tempProfile,
					mouse_opaque = true,
					generate_click = true,
				};
				g.addEventListener (UGUI_Event.EType.eClick, (ev) => {
					ev.stop_propagation = true;
					//show friend!
					if (m_actionListeners != null) m_actionListeners (new Action (Action.EAction.SHOW_FRIEND) { friendId = tempProfile.id });
				});
				m_scroller.getClientArea ().addChild (g);
			}
			
			// add empty slots
			if (empty_slots > 0) {
				for (int i = 0; i < empty_slots; i++) {
					UGUI_FriendBarIconEmpty w = new UGUI_FriendBarIconEmpty () {
						mouse_opaque = true,
						generate_click = true
					};
					m_scroller.getClientArea ().addChild (w);
					w.addEventListener (UGUI_Event.EType.eClick, (ev) => {
						ev.stop_propagation = true;
						// Clicking an empty slot reports the same ADD_FRIENDS request as the
						// add-friend button.
						if (m_actionListeners != null) m_actionListeners (new Action (Action.EAction.ADD_FRIENDS));
					});
				}
			}
		}

	}
}
