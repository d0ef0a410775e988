using System.Collections.Generic;
using Gui;
using Items;
using Mailbox;
using Model;

namespace GameStates
{
	/// <summary>
	/// Mailbox messages of type T handed to a received-rewards state, first shown first.
	/// </summary>
	public class StartParameterStateDisplayReceivedMessages<T> : SimpleStateMachine.StartParameter
		where T : PlayerMailbox.Message
	{
		public List<T> messages;
	}

	/// <summary>
	/// Shows mailbox messages of type T that carry rewards but are not MessageRewards, one at a
	/// time, as AStateDisplayReceivedRewards does: a click accepts the shown message, then the
	/// next one still in the mailbox is shown, or the state leaves when none is left.
	/// </summary>
	public abstract class AStateDisplayReceivedMessages<T> : LetsHuntState
		where T : PlayerMailbox.Message
	{
		protected ViewClaimRewards viewRewards;

		private int m_messageId;

		public AStateDisplayReceivedMessages()
		{
			m_hideAncestors = true;
			m_showInvasiveNotifications = false;
		}

		protected abstract List<ItemRef> getRewards(T msg);

		protected abstract void setupTexts(T msg);

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			var startParameter = parameter as StartParameterStateDisplayReceivedMessages<T>;

			viewRewards = new ViewClaimRewards(onClickReturn, null);
			displayMessage(startParameter.messages[0]);
			ViewFallbackBackground.get.visible = false;
			ViewTopBar.Get.visible = false;

			GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_DisplayedInvasiveNotificationRewards());
		}

		public override void update()
		{
			base.update();
			if (viewRewards != null)
			{
				viewRewards.Update();
			}
		}

		public override void unfreeze()
		{
			base.unfreeze();
			ViewFallbackBackground.get.visible = false;
			ViewTopBar.Get.visible = false;
			viewRewards.reset();
			viewRewards.startEnterAnimation();
		}

		public override void finish()
		{
			if (viewRewards != null)
			{
				viewRewards.dispose();
				viewRewards = null;
			}
			ViewTopBar.Get.visible = true;
			base.finish();
		}

		public override void hide()
		{
			if (viewRewards != null)
			{
				viewRewards.visible = false;
			}
			base.hide();
		}

		public override void unhide()
		{
			base.unhide();
			if (viewRewards != null)
			{
				viewRewards.visible = true;
			}
		}

		private void displayMessage(T msg)
		{
			m_messageId = msg.id;
			viewRewards.rewards = getRewards(msg);
			setupTexts(msg);
			viewRewards.startEnterAnimation();
		}

		protected override void onClickReturn()
		{
			acceptReward();
		}

		protected override void onClickContinue()
		{
			acceptReward();
		}

		private void acceptReward()
		{
			GameContext.Get.mailbox.acceptMessageAndRefresh(m_messageId);
			List<T> messages = GameContext.Get.mailbox.getMessagesOfType<T>();
			if (messages.Count > 0)
			{
				viewRewards.reset();
				displayMessage(messages[0]);
			}
			else
			{
				popCurrentState(false);
			}
		}
	}
}
