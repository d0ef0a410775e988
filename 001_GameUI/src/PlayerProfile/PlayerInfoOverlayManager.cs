/*
 * Places a player info overlay in a horizontal box and reports clicks on it to a single listener
 * as UserAction values. The directUserAttention flag triggers a tooltip refresh only when its
 * value actually changes.
 */
using UnityEngine;
using ClientConnection.EnumTypes;
using ClientConnection;
using Model;

namespace PlayerProfile
{
	public class PlayerInfoOverlayManager
	{
		public class UserAction {
			public enum EAction {
				CLICK
			}
			public EAction action;
		}
		
		public delegate void OnUserAction(UserAction action);
		
		OnUserAction m_listeners;

		private GameUI.UGUI_PlayerInfoMapOverlay m_uiOverlay;
		private UGUI.UGUI_HBox m_uiParent;

		public PlayerInfoOverlayManager()
		{
		}

		/// <summary>
		/// Adds the overlay to the parent with the given layout weight; a click on it goes to the
		/// listener.
		/// </summary>
		public void start(UGUI.UGUI_HBox parent, int weight, OnUserAction listener)
		{
			// Assigning replaces any earlier listener instead of adding to it.
			m_listeners = listener;
			m_uiParent = parent;

			m_uiOverlay = new GameUI.UGUI_PlayerInfoMapOverlay();
			m_uiParent.addChild(m_uiOverlay);
			m_uiParent.addWeight(m_uiOverlay, weight);

			// Both flags are set so the overlay catches the mouse and raises the eClick event that
			// onClick handles.
			m_uiOverlay.mouse_opaque = true;
			m_uiOverlay.generate_click = true;
			m_uiOverlay.addEventListener(UGUI.UGUI_Event.EType.eClick, onClick);
		}

		private void onClick(UGUI.UGUI_Event ev)
		{
			// Clicks that arrive with no listener set are dropped.
			if (m_listeners != null)
			{
				m_listeners(new UserAction() { action = UserAction.EAction.CLICK });
			}
		}
    
		private void onProfileChange()
		{
		}

		public void update()
		{
			refreshUI();
		}

		private void refreshUI()
		{
		}

		private bool m_directUserAttention = false;
		public bool directUserAttention {
			get { return m_directUserAttention; }
			set {
				if (m_directUserAttention != value) {
					m_directUserAttention = value;
					refreshDirectUserAttentionTooltip();
				}
			}
		}
		
		private void refreshDirectUserAttentionTooltip() {
		}
	}
}
