/*
 * Displays a generic info window whose button label, scroll size, scroll value and button id come
 * from GenericInfoParameters. start creates the view and makes it visible, and freeze and unfreeze
 * reuse hide and unhide. Both the quit callback and the return button pop this state, after which
 * finish hides and disposes the view.
 */
using Gui;
using SimpleStateMachine;

namespace GameStates
{
	public class GenericInfoParameters : global::SimpleStateMachine.StartParameter
	{
		public string title;

		public string description;

		public string buttonName;

		public float scrollSize;

		public int scrollValue;

		public string buttonID;
	}

	public class StateGenericInfo : LetsHuntState
	{
		private ViewGenericInfo view;

		private GenericInfoParameters m_startParameters;

		public StateGenericInfo()
		{
			background = global::Gui.EGuiBackground.FALLBACK;
		}

		public override void start(global::SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			// A parameter of another type leaves m_startParameters null, and the next line then
			// throws, so callers must pass GenericInfoParameters.
			m_startParameters = parameter as GenericInfoParameters;
			view = new ViewGenericInfo(onClickQuit, m_startParameters.buttonID);
			view.visible = true;
			view.buttonName = m_startParameters.buttonName;
			view.scrollSize = m_startParameters.scrollSize;
			view.scrollValue = m_startParameters.scrollValue;
		}

		private void onClickQuit()
		{
			popCurrentState(false);
		}

		public override void freeze()
		{
			hide();
			base.freeze();
		}

		public override void unfreeze()
		{
			base.unfreeze();
			unhide();
		}

		public override void finish()
		{
			view.visible = false;
			destroyUI();
			base.finish();
		}

		public override void hide()
		{
			base.hide();
			view.visible = false;
		}

		public override void unhide()
		{
			view.visible = true;
			base.unhide();
		}

		private void destroyUI()
		{
			if (view != null)
			{
				view.dispose();
				view = null;
			}
		}

		protected override void onClickReturn()
		{
			onClickQuit();
		}
	}
}
