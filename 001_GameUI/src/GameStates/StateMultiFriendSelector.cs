using System.Collections.Generic;
using GameUI;
using SocialConnection;

namespace GameStates
{
	/// <summary>
	/// A list of friends to pick from, the first howManySelectAtStart picked at start; the button
	/// hands the picked ones to listenerOnShare and, when asked, closes the list.
	/// </summary>
	public class StateMultiFriendSelector : LetsHuntState
	{
		private StartParameterMultiFriendSelector m_startParameter;
		private UGUI_ViewMultiFriendSelector m_view;

		public StateMultiFriendSelector()
		{
			name = "multi_friend_selector";
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StartParameterMultiFriendSelector;

			m_view = new UGUI_ViewMultiFriendSelector(UGUI_ViewMultiFriendSelector.EMode.INVITE,
				m_startParameter.title, m_startParameter.text, m_startParameter.button, onUserAction);
			UGUI_Manager.instance.addWindow(m_view);
			m_view.friends = m_startParameter.friends;
			m_view.selectFriends(m_startParameter.howManySelectAtStart);
		}

		public override void finish()
		{
			if (m_view != null)
			{
				UGUI_Manager.instance.removeWindow(m_view);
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

		private void onUserAction(UGUI_ViewMultiFriendSelector.UserAction action)
		{
			if (action.action != UGUI_ViewMultiFriendSelector.UserAction.EAction.SEND || isFrozen())
			{
				return;
			}
			List<SocialProfile> selection = m_view.getSelection();
			if (m_startParameter.listenerOnShare != null)
			{
				m_startParameter.listenerOnShare(selection);
			}
			if (m_startParameter.closeAfterShare)
			{
				popCurrentState();
			}
		}

		protected override void onClickReturn()
		{
			popCurrentState();
		}
	}
}
