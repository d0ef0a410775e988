/*
 * Holds the client's tournament state and drives the two network queries that change it, an info
 * request and a join request. Both responses go through handlers that clear awaitingResponse,
 * stamp recentReadTimestamp with the current Unix time, rebuild the model and then call the queued
 * OnRefresh listeners once. The remaining-time getters combine that stamp with the server's
 * relative countdowns. A queue of absolute times records when the results of finished tournaments
 * can be read. Only one query runs at a time: readInfo rides on a pending query, and join refuses
 * to start while one is pending.
 */
using Locations;
using ClientConnection;
using Model;
using System.Collections.Generic;


namespace Tournaments
{
	public class TournamentManager
	{
		public delegate void OnRefresh(TournamentManager mngr);

		/// <summary>
		/// Added on top of the finish time when a read time is queued; a tournament with
		/// secondsToFinish 600 read at time T queues T+603.
		/// </summary>
		private const int SAFETY_DELAY_TO_READ_REWARDS = 3;
		
		private OnRefresh listeners;
		public ModelTournamentInfo info;

		//cas, kedy sme precitali z DB, takze tahame info z klienta
		private int recentReadTimestamp = -1;
		/// <summary>
		/// Absolute Unix times at which results can be read, in the order they were queued. The
		/// response handlers append to it, and clearSecondsToReadResults removes entries from the
		/// front.
		/// </summary>
		private List<int> m_secondsToReadResults = new List<int>();
		private bool awaitingResponse;
		
		public TournamentManager()
		{
		}

		/// <summary>
		/// The listener is queued even when a query is already pending, so it is called by that
		/// query's response, which may be a join response.
		/// </summary>
		public void readInfo(OnRefresh listener)
		{
			listeners += listener;

			if (!awaitingResponse)
			{
				awaitingResponse = true;
				Network.AskQuery(new MessageRequestTournamentInfo(onReceiveInfo));
			}
			//inak sa udeje uz stale len pri onReceiveInfo
		}

		/// <summary>
		/// Checks three preconditions in order: no query pending, info already received, and the
		/// region unlocked. The dictionary indexer throws KeyNotFoundException for a region missing
		/// from regionsUnlocks.
		/// </summary>
		public void join(Region region, OnRefresh listener)
		{
			if (awaitingResponse)
			{
				throw new System.SystemException("cannot join tournament when awaiting for response!");
			}

			if (info == null)
			{
				throw new System.SystemException("cannot join tournament without previous info!");
			}

			if (!info.regionsUnlocks[region])
			{
				throw new System.SystemException("cannot join tournament on locked region!");
			}

            awaitingResponse = true;
            listeners += listener;
            Network.AskQuery(new MessageRequestJoinTournament(region, onJoinResponse));
		}

        public bool isAwaitingResponse()
        {
            return awaitingResponse;
        }

        public bool hasTournament()
        {
            if ( info == null || info.activeTournament == null )
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Active means a tournament model exists and its finish time has not passed; with exactly
        /// 0 seconds left it still counts as active.
        /// </summary>
        public bool isTournamentActive(int timestamp)
        {
            if (!hasTournament())
            {
                return false;
            }
                
            if (getSecondsToFinish(timestamp) < 0)
            {
                //turnaj uz dobehol
                return false;
            }
            return true;
        }

        /// <summary>
        /// Example: read at 1000 with secondsForRecruitment 300 gives 200 at timestamp 1100, and
        /// the value turns negative once the window has passed. Without a tournament it returns 0,
        /// which also covers the -1 stamp left before any response.
        /// </summary>
        public int getSecondsToRecruitment(int timestamp)
		{
            if (info == null || info.activeTournament == null )
            {
                return 0;
            }
			return recentReadTimestamp + info.activeTournament.secondsForRecruitment - timestamp;
		}

		public int getSecondsToFinish(int timestamp)
		{
			if (info == null || info.activeTournament == null)
			{
				return 0;
			}
			return recentReadTimestamp + info.activeTournament.secondsToFinish - timestamp;
		}

		/// <summary>
		/// hadNoTournament is computed before info is replaced. A read time is therefore queued
		/// only when a tournament appears where there was none, not on every refresh of the same
		/// tournament.
		/// </summary>
		private void onReceiveInfo(ResponseTournamentInfo response)
		{
			awaitingResponse = false;
			recentReadTimestamp = BasicTypes.TimeStamp.getNowUTS();
			bool hadNoTournament = false;
			if ( info == null || info.activeTournament == null )
			{
				hadNoTournament = true;
			}
			info = ModelTournamentInfo.fromServer(response);
			if ( hadNoTournament && info.activeTournament != null )
			{
				m_secondsToReadResults.Add(BasicTypes.TimeStamp.getNowUTS() + info.activeTournament.secondsToFinish + SAFETY_DELAY_TO_READ_REWARDS);
			}

			if (listeners != null)
			{
				OnRefresh callee = listeners;
				listeners = null;	// vynulovat resp. priradit novy objekt pred volanim ulohy. Lebo ulohy mozu volat v sebe dalsiu, da sa aj v rekurzii :)
				// Listeners added while the callbacks run go into the now empty field and wait for
				// the next response.
				callee(this);
			}
		}

		public bool hasResultToRead()
		{
			return m_secondsToReadResults.Count > 0;
		}

		/// <summary>
		/// Seconds until the earliest queued read time. When the queue is empty it returns 100, so
		/// callers should check hasResultToRead first.
		/// </summary>
		public int getSecondsToReadResults(int timestamp)
		{
			if ( m_secondsToReadResults.Count > 0 )
			{
				return m_secondsToReadResults[0] - timestamp;
			}
			return 100;
		}

		/// <summary>
		/// Removes entries strictly earlier than timestamp from the front and stops at the first
		/// one that has not passed. An entry that has already passed stays queued while an earlier
		/// entry has not.
		/// </summary>
		public void clearSecondsToReadResults(int timestamp)
		{
			while ( m_secondsToReadResults.Count > 0 )
			{
				if ( m_secondsToReadResults[0] < timestamp )
				{
					m_secondsToReadResults.RemoveAt(0);
				}
				else
				{
					break;
				}
			}
		}

		/// <summary>
		/// Unlike onReceiveInfo, this handler always queues a read time. It keeps info's
		/// regionsUnlocks and replaces only the active tournament. info is non-null here because
		/// join requires it, and the response must carry a tournament, since secondsToFinish is
		/// read from it.
		/// </summary>
		private void onJoinResponse(ResponseJoinTournament response)
		{
			awaitingResponse = false;
			recentReadTimestamp = BasicTypes.TimeStamp.getNowUTS();

			info.activeTournament = ModelActiveTournament.fromServer(response.activeTournament);
			m_secondsToReadResults.Add(BasicTypes.TimeStamp.getNowUTS() + info.activeTournament.secondsToFinish + SAFETY_DELAY_TO_READ_REWARDS);

			if (listeners != null)
			{
				OnRefresh callee = listeners;
				listeners = null;	// vynulovat resp. priradit novy objekt pred volanim ulohy. Lebo ulohy mozu volat v sebe dalsiu, da sa aj v rekurzii :)
				callee(this);
			}
		}

		/// <summary>
		/// Returns null when there is no tournament; otherwise it delegates to the model's search
		/// through the manager held by GameContext.
		/// </summary>
		public Location findTournamentLocation()
		{
			if (info == null || info.activeTournament == null )
			{
				return null;
			}
		
			return GameContext.Get.tournamentManager.info.activeTournament.findTournamentLocation();
		}

	}

}
