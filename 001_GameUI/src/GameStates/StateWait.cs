namespace GameStates
{
	/// <summary>
	/// Holds the screen while something is awaited (a server reply, a download): the big throbber
	/// over the state below, which stays drawn. Whoever pushed it pops it when the wait is over.
	/// </summary>
	public class StateWait : LetsHuntState
	{
		private Gui.ViewBigThrobber m_view;

		public StateWait()
		{
			name = "wait";
			m_hideAncestors = false;
			m_showInvasiveNotifications = false;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_view = new Gui.ViewBigThrobber();
		}

		public override void finish()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
			base.finish();
		}

		public override void hide()
		{
			base.hide();
			m_view.visible = false;
		}

		public override void unhide()
		{
			m_view.visible = true;
			base.unhide();
		}

		protected override bool returnButtonEnabled()
		{
			return false;
		}
	}
}
