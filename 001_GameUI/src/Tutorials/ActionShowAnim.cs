using System;
using ClientConnection;
using Gui;

namespace Tutorials
{
	public class ActionShowAnim : TutorialActionOperator
	{
		private ViewHandsAnimation m_view;

		public ActionShowAnim()
		{
		}

		override public bool test(TutorialAction action, TutorialContext context)
		{
			// The hand animation is created as soon as the step is tested and lives until endStep
			// disposes it; a view from an earlier test in the step is disposed first.
			if (m_view != null)
				m_view.dispose();
			m_view = new ViewHandsAnimation(getPathForId(context.getActionParameter(action, "id", String.Empty)));
			return true;
		}

		override public void beginStep(TutorialContext context)
		{
			
		}

		override public void endStep(TutorialContext context)
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
		}

		override public void update(TutorialContext context)
		{
			
		}
		private string getPathForId(string id)
		{
			switch (id)
			{
			case "swipe_left":
				return "GUI/Tutorial/Hands/Swipe/SwipeLeft";
			case "swipe_right":
				return "GUI/Tutorial/Hands/Swipe/SwipeRight";
			// Any unknown or empty id falls back to the both-hands swipe animation.
			case "swipe_both":
			default:
				return "GUI/Tutorial/Hands/Swipe/SwipeBoth";
			}
		}
	}
}
