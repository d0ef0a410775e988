using System.Collections.Generic;
using Gui;
using Items;
using Model;

namespace GameStates
{
	public class StartParameterStateDisplayReceivedGifts : SimpleStateMachine.StartParameter
	{
		public Profile senderProfile;
		public ItemRef giftItem;
	}

	/// <summary>
	/// Shows a gift another player gave: the item and who sent it. The mailbox message was
	/// accepted before this state was pushed; a click closes it.
	/// </summary>
	public class StateDisplayReceivedGifts : LetsHuntState
	{
		private ViewClaimRewards m_view;

		public StateDisplayReceivedGifts()
		{
			m_hideAncestors = true;
			m_showInvasiveNotifications = false;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			var startParameter = parameter as StartParameterStateDisplayReceivedGifts;

			m_view = new ViewClaimRewards(onClickReturn, null);
			m_view.rewards = new List<ItemRef> { startParameter.giftItem };
			m_view.titleBig1 = Common.GetText("gift.received.title");
			m_view.titleBig2 = startParameter.senderProfile.shortName();
			m_view.startEnterAnimation();
			ViewTopBar.Get.visible = false;
		}

		public override void update()
		{
			base.update();
			if (m_view != null)
			{
				m_view.Update();
			}
		}

		public override void finish()
		{
			if (m_view != null)
			{
				m_view.dispose();
				m_view = null;
			}
			ViewTopBar.Get.visible = true;
			base.finish();
		}

		public override void hide()
		{
			if (m_view != null)
			{
				m_view.visible = false;
			}
			base.hide();
		}

		public override void unhide()
		{
			base.unhide();
			if (m_view != null)
			{
				m_view.visible = true;
			}
		}

		protected override void onClickReturn()
		{
			popCurrentState(false);
		}

		protected override void onClickContinue()
		{
			popCurrentState(false);
		}
	}
}
