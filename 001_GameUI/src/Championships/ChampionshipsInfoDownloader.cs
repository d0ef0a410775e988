/*
 * Caches the latest championships info from the server and keeps at most one request in flight.
 * downloadInfo does one of three things: adds the callback to a pending request, sends a new
 * request, or answers at once with the cached response. It sends a new request when there is no
 * response yet or the cached one is older than its nextQuerySeconds. onChampionshipInfo stores the
 * reply and runs the queued callbacks once. timerSeconds and isChampionshipActive read the cached
 * current championship, shifting its server delays by the local time passed since it arrived.
 */
using UnityEngine;
using BasicTypes;

namespace Championships
{
	public class ChampionshipsInfoDownloader
	{
		public delegate void OnDownload(ModelChampionshipsInfo response);

		private OnDownload m_onDownload = null;
		private bool m_downloadScheduled = false;
		private ModelChampionshipsInfo m_recentResponse = null;
		private int m_infoDownloadUTS = 0;

		public void downloadInfo(OnDownload onDownload, bool responseToUserAction = false)
		{
			int nowUTS = TimeStamp.getNowUTS();
			if (m_downloadScheduled)
			{
				if (onDownload != null)
				{
					m_onDownload += onDownload;
				}
			}
			else if (shouldScheduleNewDownload(nowUTS))
			{
				if (onDownload != null)
				{
					m_onDownload += onDownload;
				}
				m_downloadScheduled = true;
				Network.AskQuery(new ClientConnection.MessageRequestChampionshipsInfo(onChampionshipInfo, responseToUserAction));
			}
			else
			{
				if (onDownload != null)
				{
					onDownload(m_recentResponse);
				}
			}
		}

		public int? timerSeconds()
		{
			if (m_recentResponse == null)
			{
				return null;
			}

			ModelChampionship currentChampionship = m_recentResponse.current;
			if (currentChampionship == null)
			{
				return null;
			}

			int nowUTS = TimeStamp.getNowUTS();
			int lag = nowUTS - currentChampionship.refreshLocalTS;

			// The server delays count from refreshLocalTS, so elapsed local time is subtracted.
			// Example: secondsToStart 100, received 30 s ago, gives 70; once that reaches zero,
			// the time to finish is returned instead.
			int secondsToStart = currentChampionship.secondsToStart - lag;
			int secondsToFinish = currentChampionship.secondsToFinish - lag;
			if (secondsToStart > 0)
			{
				return secondsToStart;
			}
			else if (secondsToFinish > 0)
			{
				return secondsToFinish;
			}
			else
			{
				return null;
			}
		}

		public bool isChampionshipActive()
		{
			if (m_recentResponse == null || m_recentResponse.current == null)
			{
				return false;
			}

			ModelChampionship currentChampionship = m_recentResponse.current;
			int nowUTS = TimeStamp.getNowUTS();
			int lag = nowUTS - currentChampionship.refreshLocalTS;

			int secondsToStart = currentChampionship.secondsToStart - lag;
			int secondsToFinish = currentChampionship.secondsToFinish - lag;

			// Exactly zero seconds to start counts as not active.
			return secondsToFinish > 0 && secondsToStart < 0;
		}

		private bool shouldScheduleNewDownload(int nowUTS)
		{
			if (m_downloadScheduled)
			{
				// there is an active download
				return false;
			}

			if (m_recentResponse == null)
			{
				return true;
			}

			// Example: with nextQuerySeconds 60, a new request goes out only after more than 60
			// seconds have passed since the last reply.
			return nowUTS - m_infoDownloadUTS > m_recentResponse.nextQuerySeconds;
		}

		private void onChampionshipInfo(ClientConnection.ResponseChampionshipsInfo response)
		{
			m_downloadScheduled = false;
			m_infoDownloadUTS = TimeStamp.getNowUTS();
			m_recentResponse = ModelChampionshipsInfo.fromServer(response);
			if (m_onDownload != null)
			{
				// The flag is cleared and the delegate detached before invoking. A callback that
				// calls downloadInfo is then served from the new response instead of being added
				// to the delegate being run.
				OnDownload copy = m_onDownload;
				m_onDownload = null;
				copy(m_recentResponse);
			}
		}
	}
}
