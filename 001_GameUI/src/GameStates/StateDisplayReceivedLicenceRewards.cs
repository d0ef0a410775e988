using System.Collections.Generic;
using Gui;
using Mailbox;
using Model;

namespace GameStates
{
	public class StartParameterStateDisplayLicenceRewards : StartParameterStateDisplayReceivedMessages<PlayerMailbox.MessageLicenceUnlock>
	{
	}

	/// <summary>
	/// Shows what licence unlock messages in the mailbox unlocked, one message at a time: the
	/// location, then the licence level. When both are seen the message is accepted and the next
	/// one shown, or the state leaves when none is left.
	/// </summary>
	public class StateDisplayReceivedLicenceRewards : LetsHuntState
	{
		private ViewLocationUnlocked m_view;
		private int m_messageId;

		public StateDisplayReceivedLicenceRewards()
		{
			m_hideAncestors = true;
			m_showInvasiveNotifications = false;
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			var startParameter = parameter as StartParameterStateDisplayLicenceRewards;
			ViewTopBar.Get.visible = false;
			displayMessage(startParameter.messages[0]);
		}

		private void displayMessage(PlayerMailbox.MessageLicenceUnlock msg)
		{
			m_messageId = msg.id;
			if (m_view != null)
			{
				m_view.dispose();
			}
			m_view = new ViewLocationUnlocked(onUnlocksSeen, null);
			if (msg.isLocationUnlock())
			{
				m_view.location = Locations.Location.Dictionary[msg.locationId.Value];
			}
			if (msg.isLicenceLevelUnlock())
			{
				m_view.licence = Licence.LicenceManager.Get.licences[msg.licenceId.Value];
			}
			m_view.startEnterAnimation();
		}

		private void onUnlocksSeen()
		{
			GameContext.Get.mailbox.acceptMessageAndRefresh(m_messageId);
			List<PlayerMailbox.MessageLicenceUnlock> messages = GameContext.Get.mailbox.getMessagesOfType<PlayerMailbox.MessageLicenceUnlock>();
			if (messages.Count > 0)
			{
				displayMessage(messages[0]);
			}
			else
			{
				popCurrentState(false);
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
	}
}
