using UnityEngine;
using ClientConnection.EnumTypes;
using ClientConnection;
using Model;

namespace PlayerProfile
{
	/// <summary>
	/// Placeholder manager: the refresh, profile-change and tooltip methods have empty bodies, so
	/// update has no visible effect.
	/// </summary>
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

		public PlayerInfoOverlayManager()
		{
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
				// Refreshes the tooltip only on an actual change of value.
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
