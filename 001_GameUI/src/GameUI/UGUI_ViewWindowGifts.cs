/*
 * Drives the gifts window. refresh maps a Gifts.GiftsState onto three gift slots, counts the gifts
 * already given and fills the countdown, which is redrawn from the same stored state on every
 * frame. Each slot's actions come back through onGiftAction and are re-wrapped as this window's
 * own UserAction for actionListener. The recipient property listens to the assigned Profile and
 * updates the shown name on the next commitProperties. createChildren must run before refresh
 * because it fills the slot list, and refresh must run before the first frame because onEnterFrame
 * reads the stored state unchecked.
 */
using UGUI;
using System;
using System.Collections.Generic;
using Model;

namespace GameUI {

	public class UGUI_ViewWindowGifts: UGUI_WindowGifts {
		
		public class UserAction {
			public enum EAction {
				GIVE_GIFT,
				NEW_GIFTS,
				SHOW_PROFILE,
			}
			
			public EAction action;
			public uint giftIndex;
			public Gifts.OneGiftState gift;
			public Profile profile;
			
			public UserAction(EAction action) {
				this.action = action;
			}
		}
		
		public delegate void OnUserAction(UserAction action);
		
		private Gifts.GiftsState m_giftsState;
		public OnUserAction actionListener;
		private List<UGUI_ViewGift> m_giftsGui = new List<UGUI_ViewGift>();
		private int lastTimestamp;
		
		private void onEnterFrame(UGUI_Event ugui_event) {
			refreshTimer(m_giftsState.timeLeft);
		}
		
		public override void createChildren() {
			base.createChildren();
			
			m_button_new_gifts.text				= Common.GetText("gifts.buy.new", null);
			int newGiftsPrice					= ModelSettings.get.getInt("newGiftsGoldPrice");
			m_button_new_gifts.m_price.text		= newGiftsPrice.ToString();
			
			// This order fixes the slot indexes: gift i of the state goes to the i-th slot.
			m_giftsGui.Add(m_gift1);
			m_giftsGui.Add(m_gift2);
			m_giftsGui.Add(m_gift3);
			
			addEventListener(UGUI_Event.EType.eEnterFrame, onEnterFrame);
			
			m_button_new_gifts.addEventListener(UGUI_Event.EType.eClick, delegate(UGUI_Event ev) {
				if (actionListener != null) {
					actionListener(new UserAction(UserAction.EAction.NEW_GIFTS));
				}
			});
			
			m_recipient_icon.mouse_opaque		= true;
			m_recipient_icon.generate_click		= true;
			m_recipient_icon.addEventListener(UGUI_Event.EType.eClick, clickRecipient);
			
			m_recipient_name.mouse_opaque		= true;
			m_recipient_name.generate_click		= true;
			m_recipient_name.addEventListener(UGUI_Event.EType.eClick, clickRecipient);
		}
		
		private void clickRecipient(UGUI_Event ev) {
			if (actionListener != null) {
				actionListener(new UserAction(UserAction.EAction.SHOW_PROFILE) { profile = recipient });
			}
		}

		/// <summary>
		/// Gifts beyond the three slots only log a warning but are still counted. With two gifts
		/// given the counter reads "2/3", since "/3" is fixed text. Each slot gets its index and
		/// onGiftAction as its listener before its own refresh.
		/// </summary>
		public void refresh(Gifts.GiftsState newGiftsState, bool recipientCanGetMoreGifts) {
			m_giftsState = newGiftsState;
			
			int sendCount = 0;
			for (int i = 0; i < m_giftsState.gifts.Count; i ++) {
				Gifts.OneGiftState gift = m_giftsState.gifts[i];
				if (gift.alreadyGiven != null) {
					sendCount ++;
				}
				
				if (i >= m_giftsGui.Count) {
					Log.Warning("Not enough gifts GUI items");
				} else {
					m_giftsGui[i].giftIndex				= (uint)i;
					m_giftsGui[i].actionListener		= onGiftAction;
					m_giftsGui[i].refresh(gift, recipientCanGetMoreGifts);
				}
			}
			
			m_send_count_value_lab.text = sendCount.ToString() + "/3";
			refreshTimer(m_giftsState.timeLeft);
		}
		
		/// <summary>
		/// Shows two or three units, starting from the largest nonzero one. For example, 93784 s (1
		/// d 2 h 3 min 4 s) shows days 1 and hours 2 with seconds blank, and 3725 s shows hours 1,
		/// minutes 02 and seconds 05. 59 s blanks the hours and shows 00 and 59. Minutes and
		/// seconds are zero-padded but days and hours are not, and a zero or negative value falls
		/// to the last branch.
		/// </summary>
		public void refreshTimer(int timeLeft) {
			TimeSpan	time = TimeSpan.FromSeconds(timeLeft);
			if (time.Days > 0) {
				m_timer_h_value.text	= time.Days.ToString();
				m_timer_h_lab.text		= Common.GetText("time.days", null);
				
				m_timer_m_value.text	= time.Hours.ToString();
				m_timer_m_lab.text		= Common.GetText("time.hours", null);
				
				m_timer_s_value.text	= string.Empty;
				m_timer_s_lab.text		= string.Empty;
			} else if (time.Hours > 0) {
				m_timer_h_value.text	= time.Hours.ToString();
				m_timer_h_lab.text		= Common.GetText("time.hours", null);
				
				m_timer_m_value.text	= time.Minutes.ToString("00");
				m_timer_m_lab.text		= Common.GetText("time.minutes", null);
				
				m_timer_s_value.text	= time.Seconds.ToString("00");
				m_timer_s_lab.text		= Common.GetText("time.seconds", null);
			} else {
				m_timer_h_value.text	= string.Empty;
				m_timer_h_lab.text		= string.Empty;
				
				m_timer_m_value.text	= time.Minutes.ToString("00");
				m_timer_m_lab.text		= Common.GetText("time.minutes", null);
				
				m_timer_s_value.text	= time.Seconds.ToString("00");
				m_timer_s_lab.text		= Common.GetText("time.seconds", null);
			}
		}
		
		private Profile m_recipient;
		public Profile recipient {
			get {
				return m_recipient;
			}
			set {
				// Compares by reference, so assigning the same Profile again does nothing. The
				// listener moves from the old profile to the new one. The name is not written
				// here; the dirty flag defers it to commitProperties.
				if (!object.ReferenceEquals(m_recipient, value)) {
					if (m_recipient != null) {
						m_recipient.removeListener(recipientChanged);
					}
					
					m_recipient							= value;
					
					if (m_recipient != null) {
						m_recipient.addListener(recipientChanged);
					}
					
					m_dirtyRecipient					= true;
					invalidateProperties();
				}
			}
		}
		
		private bool m_dirtyRecipient;
		public override void commitProperties() {
			base.commitProperties();
			
			if (m_dirtyRecipient) {
				// A null recipient here shows an empty name, since setting recipient to null also
				// marks the name dirty.
				m_recipient_name.text					= m_recipient != null ? m_recipient.Username : string.Empty;
				
				m_dirtyRecipient						= false;
			}
		}
		
		/// <summary>
		/// Detaches from the profile so its later changes no longer call recipientChanged on this
		/// destroyed view.
		/// </summary>
		public override void onDestroy() {
			base.onDestroy();
			
			if (m_recipient != null) {
				m_recipient.removeListener(recipientChanged);
				m_recipient = null;
			}
		}
		
		private void recipientChanged() {
			m_dirtyRecipient							= true;
			invalidateProperties();
		}

		/// <summary>
		/// Re-wraps a slot's action as this window's own UserAction, copying giftIndex and gift for
		/// GIVE_GIFT and profile for SHOW_PROFILE.
		/// </summary>
		private void onGiftAction(UGUI_ViewGift.UserAction action) {
			switch (action.action) {
			case UGUI_ViewGift.UserAction.EAction.GIVE_GIFT:
				if (actionListener != null) {
					actionListener(new UserAction(UserAction.EAction.GIVE_GIFT) { giftIndex = action.giftIndex, gift = action.gift});
				}
				break;
			case UGUI_ViewGift.UserAction.EAction.SHOW_PROFILE:
				if (actionListener != null) {
					actionListener(new UserAction(UserAction.EAction.SHOW_PROFILE) { profile = action.profile});
				}
				break;
			}
		}
	}
}
