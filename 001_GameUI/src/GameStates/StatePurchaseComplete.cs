/*
 * Shows the purchase-complete screen as a state whose button pops it. Invasive notifications are
 * turned off for this state. The fallback background is hidden on start and again on unhide. On
 * finish the view is hidden and then disposed.
 */
using SimpleStateMachine;
using Gui;
using ClientConnection;


namespace GameStates
{
	public class StatePurchaseComplete : LetsHuntState
	{
		
		public StatePurchaseComplete() : base()
		{
            m_showInvasiveNotifications = false;
        }
		
		private Gui.ViewPurchaseComplete m_view;

		public override void start(StartParameter parameter)
		{
			base.start(parameter);
            ViewFallbackBackground.get.showBackground( false );
            createUI();
			showUI();
        }
		
		public override void finish()
		{
			hideUI();
			// m_view is created in start, and destroyUI disposes it without a null check.
			destroyUI();
			
			base.finish();
		}
		
		public override void hide()
		{
			base.hide();
			hideUI();
		}
		
		public override void unhide()
		{
			showUI();
            // The fallback background is hidden again before base.unhide runs.
            ViewFallbackBackground.get.showBackground( false );

            base.unhide();
		}
		
		private void destroyUI()
		{
			m_view.dispose();
		}
		
		private void showUI()
		{
			if (m_view != null) m_view.visible = true;
		}
		
		private void hideUI()
		{
			if (m_view != null) m_view.visible = false;
            ViewFallbackBackground.get.hideBackground();
        }
		
		private void createUI()
		{
			initializeView();
		}
		
		private void initializeView()
		{
			m_view = new Gui.ViewPurchaseComplete();

            m_view.button.onClick.AddListener(onClickReturn);
		}        

		protected override void onClickReturn()
		{                                 
			popCurrentState(false);
		}
	}
}
