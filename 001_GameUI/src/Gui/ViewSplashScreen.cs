namespace Gui
{
	/// <summary>
	/// The loading splash screen: shows a GameUI.UGUI_ViewSplashScreen as a window until disposed,
	/// with its progress bar at progress of progressMax.
	/// </summary>
	public class ViewSplashScreen
	{
		private GameUI.UGUI_ViewSplashScreen m_view;

		public ViewSplashScreen()
		{
			m_view = new GameUI.UGUI_ViewSplashScreen();
			UGUI_Manager.instance.addWindow(m_view);
		}

		public float progress
		{
			get { return m_view.progress; }
			set { m_view.progress = value; }
		}

		public float progressMax
		{
			get { return m_view.progressMax; }
			set { m_view.progressMax = value; }
		}

		public void dispose()
		{
			if (m_view != null)
			{
				UGUI_Manager.instance.removeWindow(m_view);
				m_view = null;
			}
		}
	}
}
