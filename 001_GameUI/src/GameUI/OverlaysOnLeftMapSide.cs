/*
 * Builds a content-sized horizontal row near the top-left of a background layout and starts a
 * tournament overlay and a player info overlay inside it. Each overlay's clicks come back through
 * a private handler, which turns them into one UserAction sent to a single listener. start must
 * run before update or directUserAttentionToPlayerProfile, because both use the managers that
 * start creates. finish clears every reference, so calling update afterwards throws
 * NullReferenceException.
 */
using UnityEngine;
using Tournaments;

namespace GameUI
{
	public class OverlaysOnLeftMapSide
	{
		/// <summary>
		/// Row shared by both overlay managers; the rule in start places it 10 units from the left
		/// and 146 from the top of the background.
		/// </summary>
		private UGUI.UGUI_HBox m_hboxLeft;

		/// <summary>
		/// Listener captured in start; it may be null, because both click handlers check it before
		/// invoking, and finish resets it.
		/// </summary>
		private OnUserAction m_actionListener;

		private TournamentOverlayManager m_tournamentOverlayManager;

		private PlayerProfile.PlayerInfoOverlayManager m_playerInfoOverlayManager;

		public void start(UGUI.UGUI_RelativeLayout background, OnUserAction actionListener)
		{
			m_actionListener = actionListener;
			
			// Container
			m_hboxLeft = new UGUI.UGUI_HBox();
			m_hboxLeft.width_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_hboxLeft.height_mode = UGUI.UGUI_Component.ESizeMode.eWrap;
			m_hboxLeft.gaps = 10f;
			background.addChild(m_hboxLeft);
			background.addRule(
				m_hboxLeft,
				new UGUI.UGUI_RelativeLayout.RuleDescription
				{
					h_rule = UGUI.UGUI_Component.EPositioning.eLeft,
					h_param = 10f,
					v_rule = UGUI.UGUI_Component.EPositioning.eTop,
					v_param = 146f
				}
			);

			m_tournamentOverlayManager = new TournamentOverlayManager();
			// The tournament manager is read from the shared game context at the moment start
			// runs.
			m_tournamentOverlayManager.start(m_hboxLeft, 2, Model.GameContext.Get.tournamentManager, onClickTournamentOverlay);

			m_playerInfoOverlayManager = new PlayerProfile.PlayerInfoOverlayManager();
			m_playerInfoOverlayManager.start(m_hboxLeft, 1, onClickPlayerInfo);

		}

		/// <summary>
		/// The incoming action's contents are ignored: any action from the player info overlay is
		/// reported as CLICK_PROFILE.
		/// </summary>
		private void onClickPlayerInfo(PlayerProfile.PlayerInfoOverlayManager.UserAction action)
		{
			if(m_actionListener != null)
				m_actionListener.Invoke(new UserAction(UserAction.EAction.CLICK_PROFILE));
		}

		/// <summary>
		/// Likewise any tournament overlay action becomes CLICK_TOURNAMENT.
		/// </summary>
		private void onClickTournamentOverlay(TournamentOverlayManager.UserAction action)
		{
			if (m_actionListener != null)
				m_actionListener.Invoke(new UserAction(UserAction.EAction.CLICK_TOURNAMENT));
		}

		/// <summary>
		/// Forwards to both managers; both fields are null before start and after finish, so
		/// calling this then throws.
		/// </summary>
		public void update()
		{
			m_tournamentOverlayManager.update();
			m_playerInfoOverlayManager.update();
		}

		/// <summary>
		/// Only clears the references; no child is removed from the background here.
		/// </summary>
		public void finish()
		{
			m_hboxLeft = null;
			m_actionListener = null;
			m_tournamentOverlayManager = null;
			m_playerInfoOverlayManager = null;
		}

		/// <summary>
		/// Reads and writes the player info manager directly, so it has the same start/finish
		/// requirement as update.
		/// </summary>
		public bool directUserAttentionToPlayerProfile
		{
			get{ return m_playerInfoOverlayManager.directUserAttention; }
			set{ m_playerInfoOverlayManager.directUserAttention = value; }
		}


		#region user action
		/// <summary>
		/// Payload telling the listener which overlay was clicked.
		/// </summary>
		public class UserAction
		{

			public EAction action;


			public UserAction(EAction action)
			{
				this.action = action;
			}

			public enum EAction
			{
				CLICK_PROFILE,
				CLICK_TOURNAMENT
			}

		}
		// user action delegate
		public delegate void OnUserAction(UserAction action);
		#endregion
	}
}
