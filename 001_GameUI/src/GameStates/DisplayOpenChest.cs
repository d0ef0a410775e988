/*
 * Plays chest-opening animations for a list of mailbox messages, one chest at a time.
 * processMessage disposes the previous ChestRenderer, starts a renderer for the message at m_idx,
 * accepts that message in the mailbox and advances the index. The renderer receives processMessage
 * as its callback, so each finished chest leads to the next until the list is exhausted and the
 * state pops. finish disposes the last renderer, re-enables top-bar updates and commits storehouse
 * changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Gui;
using Mailbox;

namespace GameStates
{
	public class StartParameterDisplayOpenChest : SimpleStateMachine.StartParameter
	{
		public List<PlayerMailbox.MessageReceivedChestOpened> messages;
	}
	
	public class DisplayOpenChest : LetsHuntState
	{
		StartParameterDisplayOpenChest m_startParameter;
		ChestRenderer renderer;
		PlayerMailbox.MessageReceivedChestOpened m_current;
		/// <summary>
		/// Index of the next message to show; processMessage advances it and resets it to 0 when
		/// leaving.
		/// </summary>
		int m_idx;
	
		public DisplayOpenChest()
		{
			background = EGuiBackground.NONE;
			name = "open_chest";
		}

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			m_startParameter = parameter as StartParameterDisplayOpenChest;
			base.start(parameter);

			m_showInvasiveNotifications = false;
			ViewTopBar.Get.updateTopbar = false;
			processMessage();
		}
	
		public override void finish()
		{
			if (renderer != null)
			{
				renderer.dispose();
			}
			ViewTopBar.Get.updateTopbar = true;
			Model.PlayerInfo.Get.storehouse.commitSpecialChange();
			base.finish();
		}

		protected override bool forbidGoToOptions()
		{
			return true;
		}

		protected override void onClickReturn()
		{
			if (m_idx != 0)
			{
				m_idx = 0;
			}
			popCurrentState();
		}


		void processMessage()
		{
			if (renderer != null)
			{
				renderer.dispose();
			}
			if (m_idx < m_startParameter.messages.Count)
			{
				m_current = m_startParameter.messages[m_idx];
				renderer = new ChestRenderer(m_current.chest, m_current.rewards, processMessage);
				renderer.start();
				// The renderer is notified once the mailbox has accepted the message.
				Model.GameContext.Get.mailbox.acceptMessage(m_current.id, () => { renderer.onAcceptMessage(); });
				++m_idx;
			}
			else
			{
				m_idx = 0;
				popCurrentState();
			}
		}
	}
}
