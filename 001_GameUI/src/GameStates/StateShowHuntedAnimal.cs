using Gui;

namespace GameStates
{
	/// <summary>
	/// One hunted animal in full: its hunt figures and record badge, and the share button that
	/// opens its ranking. Return runs onReturn, or pops this state when none is given; the
	/// continue button, when shown, runs onContinue.
	/// </summary>
	public class StateShowHuntedAnimal : LetsHuntState
	{
		private StartParameterStateShowHuntedAnimal m_startParameter;
		private ViewDisplayHuntedAnimal m_view;
		private ViewNextButton m_nextBtn;

		public StateShowHuntedAnimal()
		{
			name = "show_hunted_animal";
			background = EGuiBackground.FALLBACK;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			m_startParameter = parameter as StartParameterStateShowHuntedAnimal;

			m_view = new ViewDisplayHuntedAnimal();
			m_view.recordBadge = m_startParameter.badge;
			m_view.showShare = m_startParameter.showShare;
			m_view.shareText = m_startParameter.shareText;
			m_view.huntedAnimalInfo = m_startParameter.hunted;
			m_view.addActionListener(onUserAction);

			if (m_startParameter.showContinue)
			{
				m_nextBtn = new ViewNextButton();
				m_nextBtn.addListener(onClickContinue);
			}
		}

		public override void update()
		{
			base.update();
			m_view.update();
		}

		public override void finish()
		{
			if (m_nextBtn != null)
			{
				m_nextBtn.dispose();
				m_nextBtn = null;
			}
			if (m_view != null)
			{
				m_view.removeActionListener(onUserAction);
				m_view.dispose();
				m_view = null;
			}
			base.finish();
		}

		public override void hide()
		{
			base.hide();
			m_view.visible = false;
			if (m_nextBtn != null)
			{
				m_nextBtn.visible = false;
			}
		}

		public override void unhide()
		{
			m_view.visible = true;
			if (m_nextBtn != null)
			{
				m_nextBtn.visible = true;
			}
			base.unhide();
		}

		private void onUserAction(ViewDisplayHuntedAnimal.UserAction action)
		{
			if (isFrozen() || !ShouldAcceptInput())
			{
				return;
			}
			UpdateLastInputTimestamp();
			if (action.action == ViewDisplayHuntedAnimal.UserAction.EAction.SHOW_RANKING && m_startParameter.onShowRanking != null)
			{
				m_startParameter.onShowRanking();
			}
		}

		protected override void onClickReturn()
		{
			if (m_startParameter.onReturn != null)
			{
				m_startParameter.onReturn();
			}
			else
			{
				popCurrentState();
			}
		}

		protected override void onClickContinue()
		{
			if (m_startParameter.onContinue != null)
			{
				m_startParameter.onContinue();
			}
		}
	}
}
