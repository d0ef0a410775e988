/*
 * Component on the championships frame that rewrites the clock label every frame. setupTimers
 * stores both countdowns with the local time they were measured at and creates the view timer.
 * Update subtracts the seconds elapsed since that time to choose the before-start, to-finish or
 * to-next label, and sets the timer from the championships info downloader.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorChampionships : ViewConnectorBase
	{
		public Text header;

		public Text description;

		public Text timeLeft;

		public Text switchButtonText;

		public Button switchButton;

		public Button infoButton;

		public ViewConnectorTimer timer;

		public GameObject bottomBar;

		public Image championshipsIcon;

		public Image tournamentIcon;

		private ViewTimer viewTimer;

		private int m_secondsToStart;

		private int m_secondsToFinish;

		/// <summary>
		/// Local timestamp at which both second counts were valid; Update measures elapsed time
		/// from it.
		/// </summary>
		private int m_refreshLocalTimestamp;

		public void setupTimers(int start, int finish, int refreshLocalTimestamp)
		{
			this.m_refreshLocalTimestamp = refreshLocalTimestamp;
			this.m_secondsToStart = start;
			this.m_secondsToFinish = finish;
			this.viewTimer = new ViewTimer(this.timer);
		}

		private void Update()
		{
			int nowUTS = BasicTypes.TimeStamp.getNowUTS();
			// Example: start 100, finish 500, refreshed 30 seconds ago gives 70 and 470, so the
			// before-start label shows. Before setupTimers all three fields are zero, so elapsed
			// time is the whole current timestamp, both counts go negative and the to-next branch
			// runs.
			int secondsSinceRefresh = nowUTS - this.m_refreshLocalTimestamp;
			int secondsToStart = this.m_secondsToStart - secondsSinceRefresh;
			int secondsToFinish = this.m_secondsToFinish - secondsSinceRefresh;
			if (secondsToStart > 0)
			{
				this.timeLeft.text = Model.Common.GetText("championship.clock.before", null);
			}
			else if (secondsToFinish > 0)
			{
				this.timeLeft.text = Model.Common.GetText("championship.clock.to.finish", null);
			}
			else
			{
				this.timeLeft.text = Model.Common.GetText("championship.clock.to.next", null);
				// Skipped on frames before setupTimers, when there is no timer yet; after the
				// finish the timer is also forced visible.
				if (this.viewTimer != null)
				{
					this.setupClock(Model.GameContext.Get.getChampionshipsInfoDownloader().timerSeconds());
					this.viewTimer.visible = true;
				}
				return;
			}
			this.setupClock(Model.GameContext.Get.getChampionshipsInfoDownloader().timerSeconds());
		}

		public void setupClock(int? seconds)
		{
			// A value assumes setupTimers has already created the timer; null hides the timer
			// instead of changing it.
			if (seconds.HasValue)
			{
				this.viewTimer.seconds = seconds.Value;
			}
			else if (this.viewTimer != null)
			{
				this.viewTimer.visible = false;
			}
		}
	}
}
