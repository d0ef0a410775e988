using ClientConnection;

namespace Tutorials
{
	public class ActionPauseGame : TutorialActionOperator
	{
		public ActionPauseGame()
		{
		}
		
		override public bool test(TutorialAction action, TutorialContext context)
		{
			if (GameStates.AbstractPlayLocationState.currentPlayState != null)
			{
				// Records whether the game was already paused before this step pauses it.
				context.m_pausedBeforeStep = GameStates.AbstractPlayLocationState.currentPlayState.isGamePaused();
				GameStates.AbstractPlayLocationState.currentPlayState.pauseGame();
				// Marks that this step paused play so endStep knows to unpause; a later test in the
				// same step leaves the mark. If no play state exists, nothing is paused and the step
				// still passes.
				if (!context.m_pausedBeforeStep)
					context.m_pausedInStep = true;
			}
			return true;
		}
		
		override public void beginStep(TutorialContext context)
		{

		}
		
		override public void endStep(TutorialContext context)
		{
			// Unpauses only when this step did the pausing and a play state still exists.
			if (context.m_pausedInStep && GameStates.AbstractPlayLocationState.currentPlayState != null)
			{
				GameStates.AbstractPlayLocationState.currentPlayState.unpauseGame();
				context.m_pausedInStep = false;
			}
		}
		
		override public void update(TutorialContext context)
		{
			
		}
	}
}
