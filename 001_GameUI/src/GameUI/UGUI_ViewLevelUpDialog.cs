/*
 * Fills the level-up layout with data from a server notification and reports button clicks to the
 * caller. The constructor copies the new level number and converts each reward into an item
 * reference. createChildren then builds the base layout, writes localized texts, hands the rewards
 * to a UGUI_RewardsList and wires all three buttons to the one callback, each button sending its
 * own EUserEvent.
 */
using UnityEngine;
using System.Collections.Generic;
using SocialConnection;
using UGUI;
using ClientConnection.Extensions;

namespace GameUI
{
	public class UGUI_ViewLevelUpDialog : UGUI_LevelUpDialog
	{
		private List<Items.ItemRef> m_rewards = new List<Items.ItemRef>();

		private OnUserEvent m_callbackOnUserEvent;
		private UGUI_RewardsList m_uiRewards;
		
		private uint m_currentLevel;

		public UGUI_ViewLevelUpDialog(ClientConnection.LevelUpNotification message, uint previousLevel, OnUserEvent callbackOnUserEvent)
        {
			m_callbackOnUserEvent = callbackOnUserEvent;
			
			m_currentLevel = message.level.num;
			
			m_rewards.Clear ();
			// A missing rewards block or list leaves m_rewards empty, which later selects the
			// not-received description.
			if (message.rewards != null && message.rewards.list != null)
			{
				for (int i = 0; i < message.rewards.list.Length; ++i)
				{
					m_rewards.Add (message.rewards.list[i].ToModel ());
				}
			}

			zet_order = 1000;
		}

		public enum EUserEvent
		{
			CLICK_CLOSE,
			CLICK_OK,
			CLICK_SHARE
		};

		public delegate void OnUserEvent (EUserEvent ev);
		
		public override void createChildren()
		{
			base.createChildren();
			
			m_label_title.text = Model.Common.GetText("level.up.dialog.title");
			m_label_level.text = m_currentLevel.ToString();
			
			m_hbox_rewards.auto_layout = EPositioning.eCenter;
			
			m_uiRewards = new UGUI_RewardsList(EPositioning.eCenter);
			m_hbox_rewards.addChild(m_uiRewards);
			m_uiRewards.RefreshContent(m_rewards);
			// With rewards, the description joins a received prefix and a prize suffix chosen by
			// the useEnergySystem setting, read with true as its fallback.
			if (m_rewards.Count > 0) {
				string description = Model.Common.GetText("level.up.dialog.description.received");
				if (Model.ModelSettings.get.getBool("useEnergySystem", true)) {
					description += Model.Common.GetText("level.up.dialog.description.received.prizes");
				} else {
					description += Model.Common.GetText("level.up.dialog.description.received.prizes.no.energy");
				}
				m_label_description.text = description;
			} else {
				m_label_description.text = Model.Common.GetText("level.up.dialog.description.not.received");
			}
			
			m_button_ok.text = Model.Common.GetText("level.up.dialog.button.ok");
			m_button_share.text = Model.Common.GetText("level.up.dialog.button.share");
			
			m_button_close.addEventListener(UGUI_Event.EType.eClick, onClickClose);
			m_button_ok.addEventListener(UGUI_Event.EType.eClick, onClickOK);
			m_button_share.addEventListener(UGUI_Event.EType.eClick, onClickShare);

			// The share button shows only when the social API's startup info reports that sharing
			// is supported.
			m_button_share.visible = SocialConnection.SocialApi.Instance.startupInfo.socialShareSupported;
		}
		
		private void onClickOK(UGUI_Event ev)
		{
			// A null callback turns every click into a no-op; the same null check is repeated in
			// each handler.
			if(m_callbackOnUserEvent != null)
			{
				m_callbackOnUserEvent(EUserEvent.CLICK_OK);
			}
		}
		
		private void onClickClose(UGUI_Event ev)
		{
			Log.Info ("clicked Close in ViewLevelUpDialog.");
			if(m_callbackOnUserEvent != null)
			{
				m_callbackOnUserEvent(EUserEvent.CLICK_CLOSE);
			}
		}
		
		private void onClickShare(UGUI_Event ev)
		{
			if(m_callbackOnUserEvent != null)
			{
				m_callbackOnUserEvent(EUserEvent.CLICK_SHARE);
			}
		}
	}
}
