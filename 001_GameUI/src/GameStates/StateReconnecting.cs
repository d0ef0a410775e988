using SimpleStateMachine;

namespace GameStates
{
	/// <summary>
	/// Shown when the connection to the server is lost: the reconnect window over the state below.
	/// Once the messenger is back to OK with no query waiting and the game connection is up, the
	/// window's button turns to "back to game", and a click on it pops this state.
	/// </summary>
	public class StateReconnecting : State
	{
		private Gui.ViewReconnect m_view;
		private bool m_reconnected;

		public StateReconnecting()
		{
			name = "reconnecting";
			m_hideAncestors = false;
		}

		public override void start(StartParameter parameter)
		{
			m_reconnected = false;
			m_view = new Gui.ViewReconnect(onClick);
		}

		public override void update()
		{
			if (!m_reconnected
				&& LHNetwork.HttpMessenger.Get.getStatus() == LHNetwork.HttpMessenger.EStatus.OK
				&& !LHNetwork.HttpMessenger.Get.hasAnyWaitingQueries()
				&& (Network.instance == null || Network.instance.getStatus() == ClientConnection.ConnectionStatus.CONNECTED))
			{
				m_reconnected = true;
				Gui.ViewReconnect.reconnected();
			}
		}

		private void onClick()
		{
			if (m_reconnected && !isFrozen())
			{
				m_state_machine.dispatchTransition(null, StateMachine.ECommandMode.POP);
			}
		}

		public override void finish()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
		}

		public override void freeze()
		{
		}

		public override void unfreeze()
		{
		}

		public override void hide()
		{
			m_view.visible = false;
		}

		public override void unhide()
		{
			m_view.visible = true;
		}
	}
}
