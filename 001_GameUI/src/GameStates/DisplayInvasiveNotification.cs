/*
 * Shows queued invasive notifications one after another while this state is on top, hiding the top
 * bar and fallback background for its lifetime and restoring both in finish. start pops the oldest
 * entry from InvasiveNotificationsQueue and builds either a level-up reward window or a
 * title-and-description window. Closing either window sets a flag that update reads on the next
 * frame, and update then shows the next entry or pops the state. The queue's notificationLock is
 * raised once in start and lowered once in finish. Between entries it is briefly lowered around
 * the needToShowNotification query. After a level-up window, a rate-us state may be pushed before
 * the queue continues.
 */
using System;
using System.Collections.Generic;
using InvasiveNotifications;
using UnityEngine;
using Model;
using Gui;

namespace GameStates
{
	public class DisplayInvasiveNotification : LetsHuntState
	{
		public DisplayInvasiveNotification()
		{
			m_showInvasiveNotifications = false;
			m_hideAncestors = true;
		}

		/// <summary>
		/// Fallback background visibility captured in start and written back in finish, so the
		/// state leaves it as it found it.
		/// </summary>
		private bool previousFallbackVisible = false;
		/// <summary>
		/// Set by the close callbacks and consumed in update, so the next notification is built on
		/// a later frame rather than inside a click or rate-us callback.
		/// </summary>
		private bool m_showNextNotificationOnUpdate = false;
		private IViewBase m_currentView;

		/// <summary>
		/// Static, so the rate-us offer after a level-up is tried at most once per run of the app,
		/// shared by every instance of this state.
		/// </summary>
		static bool rateUsSeen = false;

		public override void start(SimpleStateMachine.StartParameter parameter)
		{
			base.start(parameter);
			
			m_showNextNotificationOnUpdate = false;

			// A nonzero lock on entry is only logged; the state still proceeds.
			if (InvasiveNotificationsQueue.Get.notificationLock != 0)
			{
				Debug.LogWarning("notification lock is set: " + InvasiveNotificationsQueue.Get.notificationLock.ToString());
			}

			previousFallbackVisible = ViewFallbackBackground.get.visible;
			// When nothing is queued, the state pops itself at once without building any view.
			if (InvasiveNotificationsQueue.Get.needToShowNotification())
			{
				createUI();
				ViewFallbackBackground.get.visible = false;
				ViewTopBar.Get.visible = false;
				displayOldestNotification();
			}
			else
			{
				popCurrentState();
			}

			// Paired with the decrement in finish.
			++InvasiveNotificationsQueue.Get.notificationLock;
		}
		
		public override void update()
		{
			base.update();
			if (m_showNextNotificationOnUpdate)
			{
				// Cleared before the call, so a callback that sets it again during the call is
				// handled on a later frame.
				m_showNextNotificationOnUpdate = false;
				displayNextNotificationOrLeaveState();
			}
		}
		
		public override void finish()
		{
			--InvasiveNotificationsQueue.Get.notificationLock;
			ViewTopBar.Get.visible = true;
			ViewFallbackBackground.get.visible = previousFallbackVisible;
			destroyUI();
			base.finish();
		}
		
		public override void freeze()
		{
			// Hides the current window while another state covers this one; unfreeze shows it
			// again.
			if (m_currentView != null)
			{
				m_currentView.visible = false;
			}
			base.freeze();
		}

		public override void unfreeze()
		{
			base.unfreeze();
			if (m_currentView != null)
			{
				m_currentView.visible = true;
			}
		}
		
		public override bool shouldStateRespondToMail()
		{
			return true;
		}
		
		private void createUI()
		{
		}
		
		private void displayOldestNotification()
		{
			InvasiveNotificationsQueue.InvasiveNotification notification = InvasiveNotificationsQueue.Get.popOldestNotification();
			buildUIForNotification(notification);
		}
		
		private void buildUIForNotification(InvasiveNotificationsQueue.InvasiveNotification notification)
		{
			// Disposes the previous window first, so m_currentView holds at most one window. The
			// event's runtime type picks the window: level-up first, then description. Any other
			// type only logs a warning and leaves m_currentView null.
			if (m_currentView != null)
			{
				m_currentView.dispose();
				m_currentView = null;
			}
			
			GameEvent_InvasiveNotificationLevelUp levelUpEvent = notification.notificationEvent as GameEvent_InvasiveNotificationLevelUp;
			GameEvent_InvasiveNotificationWithDescription simpleNotification = notification.notificationEvent as GameEvent_InvasiveNotificationWithDescription;

			if (levelUpEvent != null)
			{
				showLevelUpWindow(levelUpEvent.serverNotification);
			}
			else if (simpleNotification != null)
			{
				var view = new UGUI_ViewNotificationWithDescription();
				UGUI_Manager.instance.addWindow(view);
				view.m_label_title.text = simpleNotification.title;
				view.m_label_description.text = simpleNotification.description;
				// Both buttons route to onClickReturn, which only sets the flag; the window itself
				// is disposed when the next one is built or in finish.
				view.m_button_ok.addEventListener(UGUI.UGUI_Event.EType.eClick, e => onClickReturn());
				view.m_button_close.addEventListener(UGUI.UGUI_Event.EType.eClick, e => onClickReturn());
				m_currentView = view;
			}
			else
			{
				Log.Warning("just notification!");
			}
		}

		void showLevelUpWindow(ClientConnection.LevelUpNotification message)
		{
			ViewClaimRewards view;

			view = new ViewClaimRewards(onLevelUpFinish);
			// A missing reward list becomes an empty list, so the view always receives a non-null
			// collection.
			List<Items.ItemRef> rewards = message.rewards == null ? new List<Items.ItemRef>() : Items.ItemRef.arrayFromServer(message.rewards.list);
			view.rewards = rewards; 
			view.startEnterAnimation();
			// Replaces the {level} placeholder in the localized title with the level number; for
			// level 7, the placeholder becomes 7.
			view.titleBig1 = Common.GetText("level.up.new.dialog.title").Replace("{level}", message.level.num.ToString());
			m_currentView = view;
			// Announces on the local event bus that a level-up window is now displayed.
			GameContext.Get.localGameEvents.dispatchEvent(new GameEvent_DisplayedInvasiveNotificationLevelUp());
		}
		
		private void destroyUI()
		{
			if (m_currentView != null)
			{
				m_currentView.dispose();
			}
		}
		
		private void displayNextNotificationOrLeaveState()
		{
			// The lock is lowered by one only for the query and raised straight after, so the
			// query sees the count as it was before this state raised it.
			--InvasiveNotificationsQueue.Get.notificationLock;
			bool needToShowNotification = InvasiveNotificationsQueue.Get.needToShowNotification();
			++InvasiveNotificationsQueue.Get.notificationLock;

			if (needToShowNotification)
			{
				displayOldestNotification();
			}
			else
			{
				popCurrentState();
				// Mail is checked only when the queue is exhausted, after the pop request.
				checkMail();
			}
		}

		void onLevelUpFinish()
		{
			// Rate-us is offered only if it has not been shown in this run and the player has
			// never completed it, which is the PlayerPrefs key DisplayRateUs sets. Its finish
			// callback resumes the queue.
			if (!rateUsSeen && !PlayerPrefs.HasKey(DisplayRateUs.PLAYER_PREFS_RATE_COMPLETED))
			{
				rateUsSeen = true;
				pushState<DisplayRateUs>(new DisplayRateUs.CustomStartParameter()
				{
					callbackOnFinish = () =>
					{
						m_showNextNotificationOnUpdate = true;
					}
				});
			}
			else
			{
				m_showNextNotificationOnUpdate = true;
			}
		}

		/// <summary>
		/// Return acts like closing the window: the next notification is shown on the next update.
		/// </summary>
		protected override void onClickReturn()
		{
			m_showNextNotificationOnUpdate = true;
		}
	}
}
