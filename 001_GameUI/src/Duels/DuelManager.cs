/*
 * Keeps the client's view of the player's current duel by asking the server for duel info, caching
 * each duel's history and notifying listeners when a reply arrives. readInfo and join share the
 * m_awaitingResponse flag, so only one request is in flight; a join asked for while waiting is
 * deferred to update(). update() must be called regularly: it runs a deferred join, or re-reads or
 * re-joins once DUEL_REFRESH_DELAY seconds have passed since the last reply. onReceiveInfo
 * replaces duelInfo, stores elo rewards, appends new history events, then calls the one-shot
 * listeners before the permanent ones. HistoryDisplay subscribes as a permanent listener and hands
 * the opponent's events to subclasses one per update.
 */
using Model;
using System.Collections.Generic;
using UnityEngine;
using ClientConnection;
using ClientConnection.EnumTypes;
using Missions;

namespace Duels
{
	public class DuelManager
	{
		private const int SAFETY_DELAY_TO_READ_REWARDS = 3; //seconds => needed on backend!
		/// <summary>
		/// Decides in update() whether a duel with fewer than two players is polled with readInfo
		/// (READ) or with join (JOIN).
		/// </summary>
		public EQueryMode queryMode = EQueryMode.READ;

		/// <summary>
		/// Absolute Unix time, set to now plus the remaining seconds from the reply; with now 1000
		/// and 300 remaining it becomes 1300.
		/// </summary>
		public int eloRewardsTimeout;
		public int eloRewardsProgress;
		public int eloRewardMin;
		public int eloRewardMax;
		public List<Items.ItemRef> eloRewards = new List<Items.ItemRef>();

		/// <summary>
		/// One-shot callbacks: the field is cleared before they are invoked, so each runs for one
		/// reply only.
		/// </summary>
		private OnRefresh 	listeners = null;
		/// <summary>
		/// Called on every reply and kept across replies, until removed or until dispose() clears
		/// them.
		/// </summary>
		private OnRefresh 	m_permanentListeners = null;
		/// <summary>
		/// Once set, onReceiveInfo returns before clearing m_awaitingResponse, so update() issues
		/// no further requests.
		/// </summary>
		private bool		m_disposed = false;

		public float 		DUEL_REFRESH_DELAY = 2f;
		/// <summary>
		/// Time of the last reply; it starts at 0, so the first update() with a duel refreshes at
		/// once.
		/// </summary>
		private float 		m_recentRefreshTime;

		/// <summary>
		/// Set when join is called while a request is pending; update() then runs join once the
		/// reply has arrived.
		/// </summary>
		private bool 		m_scheduleJoinDuel = false;
		private OnRefresh   m_scheduleJoinListener = null;

		// remembers the ID of the duel with the largest idDuel, not the last played-in!!
		// there are duels without history...
		private int		m_recentIdDuel = -1;

		// remembers all duels and their history from the start of the session
		private Dictionary <int, DuelAndHistory> m_duels = new Dictionary<int, DuelAndHistory> ();
		/// <summary>
		/// Cache entry pairing a duel's latest info with every history event received for it so
		/// far, in server order.
		/// </summary>
		private class DuelAndHistory
		{
			public ModelDuelInfo info;
			public List <ModelDuelHistoryEvent> history = new List<ModelDuelHistoryEvent> ();
		}

		public enum EQueryMode { JOIN = 0, READ = 1 }
		
		public delegate void OnRefresh (DuelManager mngr);
		/// <summary>
		/// True from sending a request until its reply is handled; it blocks new requests and makes
		/// update() idle.
		/// </summary>
		private bool m_awaitingResponse;

		/// <summary>
		/// Null until the first reply; each reply replaces it with a new object, and idDuel -1
		/// means no duel.
		/// </summary>
		public ModelDuelInfo	duelInfo;

		public void addPermanentListener(OnRefresh listener) { m_permanentListeners += listener; }
		public void removePermanentListener(OnRefresh listener) { m_permanentListeners -= listener; }

		public void dispose() 
		{ 
			m_permanentListeners = null; 
			m_disposed = true; 
		}

	
		/// <summary>
		/// The listener is added even when a request is already pending, so it is called with that
		/// pending reply. Only a request that is not already running gets sent.
		/// </summary>
		public void readInfo (OnRefresh listener) {
			listeners += listener;

			if (!m_awaitingResponse)
			{
				m_awaitingResponse = true;
		
				if (hasDuel()) 
				{
					// Asks only for events after those already cached; with 5 cached events the
					// request starts at index 5.
					int historyStart = 0;
					DuelAndHistory dah;
					if (m_duels.TryGetValue(duelInfo.idDuel, out dah))
					{
						historyStart = dah.history.Count;
					}

					Network.AskQuery(new MessageRequestDuelInfo(
								duelInfo.idDuel,		// current duel ID
							    true,					// my id duel
							    historyStart,
							    -1, // read all
						        onReceiveInfo
							));
				} else {
						// With no known duel, the request carries only the callback.
						Network.AskQuery(new MessageRequestDuelInfo(onReceiveInfo));
				}
			}
			else
			{
				Debug.LogWarning("--------------can not read duel info when awaiting response!!!!!");
			}
		}

		public void update()
		{
			if (m_awaitingResponse)
				return;

			if (m_scheduleJoinDuel)
			{
				join(m_scheduleJoinListener);
				m_scheduleJoinDuel = false;
				m_scheduleJoinListener = null;
				return;
			}

			if (hasDuel()) {
				float now = Time.realtimeSinceStartup;
				if (now - m_recentRefreshTime > DUEL_REFRESH_DELAY) {
					// A duel with two players is always re-read, whatever the query mode.
					if (duelInfo.players.Count >= 2 || queryMode == EQueryMode.READ) {
						readInfo (null);
					} else if (queryMode == EQueryMode.JOIN) {
						join (null);
					}
				}
			}
		}

		/// <summary>
		/// Handles replies to both readInfo and join.
		/// </summary>
		private void onReceiveInfo(ClientConnection.ResponseDuelInfo response) 
		{
			if (m_disposed)
				return;

			m_awaitingResponse = false;
			m_recentRefreshTime = Time.realtimeSinceStartup;

			duelInfo = ModelDuelInfo.fromServer (response);
			getEloRewardsFromServer(response);
			// No duel in the reply: the last duel seen, if any, is marked MISSING in the cache.
			if (duelInfo.idDuel == -1)
			{
				if (m_recentIdDuel != -1)
					getHistoricalDuelInfo(m_recentIdDuel).state = EDuelState.MISSING;
			} else {
				// zapamatovat duel s nejvetsim ID:
				m_recentIdDuel = duelInfo.idDuel;
				// zapamatovat duel i s jeho historií:
				DuelAndHistory dah;
				if (!m_duels.TryGetValue (duelInfo.idDuel, out dah))
				{
					dah = new DuelAndHistory ();
					m_duels.Add(duelInfo.idDuel, dah);
				}
				dah.info = duelInfo;

				// The reply's events start at server index historyStart. Events already cached are
				// skipped: with 7 cached, historyStart 5 and 4 events, entries 0 and 1 are skipped
				// and 2 and 3 are added, giving 9.
				if (response.historyEvents != null && response.historyStart.HasValue)
				{
					int historyStartIndex = 0;
					if (dah.history.Count > response.historyStart.Value)
						historyStartIndex = dah.history.Count - response.historyStart.Value;
				
					for (int i = historyStartIndex; i < response.historyEvents.Length; ++i)
					{
						dah.history.Add(ModelDuelHistoryEvent.fromServer(response.historyEvents[i])); 
					}
				}
			}

			if (listeners != null) {
				// The field is cleared before the callbacks run, so a listener added during a
				// callback, for example by calling readInfo again, waits for the next reply.
				var processedListeners = listeners;
				listeners = null;
				processedListeners (this);
			}

			// Permanent listeners run after the one-shot ones and are not cleared.
			if (m_permanentListeners != null) {
				var processedListeners = m_permanentListeners;
				processedListeners(this);
			}
		}

		private void getEloRewardsFromServer(ClientConnection.ResponseDuelInfo response)
		{
			eloRewardsProgress = response.eloRewardsProgress;
			eloRewardsTimeout = BasicTypes.TimeStamp.getNowUTS() + response.eloRewardsRemainingTime;
			eloRewards.Clear ();

			if (response.eloRewards != null)
			{
				for (int i=0 ; i < response.eloRewards.Length; i++) eloRewards.Add(Items.ItemRef.fromServer(response.eloRewards[i]));
			}

			// Missing bounds become 0.
			eloRewardMin = (response.eloRewardMin == null)?0:(int) response.eloRewardMin;
			eloRewardMax = (response.eloRewardMax == null)?0:(int) response.eloRewardMax;
		}


		/// <summary>
		/// While a reply is pending, the listener goes to the deferred-join listeners and update()
		/// calls join with it later.
		/// </summary>
		public void join(OnRefresh listener)
		{
			if (m_awaitingResponse)
			{
				m_scheduleJoinDuel = true;
				m_scheduleJoinListener += listener;
				Debug.LogWarning("----------------------cannot join duel when awaiting for response!");
				return;
			}
			m_awaitingResponse = true;
			listeners += listener;

			Network.AskQuery (new MessageRequestJoinDuel (onJoinResponse));
		}

		private void onJoinResponse(ClientConnection.ResponseDuelInfo response)
		{
			onReceiveInfo (response);
		}

		// this function does not call listeners
		public void quit(OnRefresh listener)
		{
			// Only sends MISSING to the server; duelInfo stays as it is until the next reply.
			if (hasDuel())
			{
				Network.AskQuery(new MessageRequestSetDuelState(duelInfo.idDuel, EDuelState.MISSING, null));
			}
		}

		public void sendState(EDuelState state)
		{
			if (duelInfo == null || duelInfo.idDuel == -1 || duelInfo.state == EDuelState.MISSING)
			{
				Debug.LogWarning ("Can not send state when duel missing!");
				return;
			}
			// States may only advance one step: when the current state has numeric value 2, only
			// the state with value 3 is sent.
			if ((int)duelInfo.state + 1 != (int)state)
			{
				Debug.LogWarning ("Can not send state " + state + ", when duel already has state " + duelInfo.state);
				return;
			}
			Network.AskQuery(new MessageRequestSetDuelState(duelInfo.idDuel, state, null));
		}

		public int recentIdDuel {
			get { return m_recentIdDuel; }
		}

		public ModelDuelInfo getRecentDuel()
		{
			if (m_recentIdDuel == -1)
				return null;

			DuelAndHistory dah;
			m_duels.TryGetValue(m_recentIdDuel, out dah);
			return dah.info;
		}

		public List<ModelDuelHistoryEvent> getHistory(int idDuel)
		{
			DuelAndHistory dah;
			if (!m_duels.TryGetValue(idDuel, out dah))
				return null;

			return dah.history;
		}

		public ModelDuelInfo getHistoricalDuelInfo(int idDuel)
		{
			DuelAndHistory dah;
			if (!m_duels.TryGetValue(idDuel, out dah))
				return null;

			return dah.info;
		}

		public List<ModelDuelHistoryEvent> getCurrentDuelHistory()
		{
			if (hasDuel())
				return getHistory(duelInfo.idDuel);

			return null;
		}

		public bool isAwaitingResponse() { return m_awaitingResponse; }
		public bool hasDuel () { return duelInfo != null && duelInfo.idDuel != -1; }
		public bool hasDuelWithBothPlayers() { return hasDuel () && duelInfo.players.Count == 2; }
		/// <summary>
		/// The seconds from deadline to server time at reply, minus local seconds elapsed since the
		/// reply. With deadline 1600, server 1000, localTimestamp 5000 and timestamp 5100 the
		/// result is 600 - 100 = 500; timestamp must use the same clock as TimeStamp.getNowUTS().
		/// </summary>
		public int getSecondsToDeadline(int timestamp)
		{
			if (!hasDuel ()) 
				return -1;
			return duelInfo.deadlineTimestamp - duelInfo.serverTimestamp - (timestamp - duelInfo.localTimestamp);
		}
	}


	/// <summary>
	/// Collects the opponent's duel events and releases them to onNewEvent one per update() call.
	/// </summary>
	public class HistoryDisplay
	{
		private List <ModelDuelHistoryEvent> m_events = new List<ModelDuelHistoryEvent> ();
		/// <summary>
		/// Index in m_events of the event shown last; -1 before the first one.
		/// </summary>
		private int m_displayedEvent = -1;
		/// <summary>
		/// How many entries of the manager's history list have been scanned already.
		/// </summary>
		private int m_numReadEvents = 0;
		private float m_currentEventStart = 0;
		
		private int m_idDuel = 0;

		private string m_localPlayerIdPortal = string.Empty;

		// called by MiniGameDuelBar, etc.:
		public virtual void start()
		{
			// Must be paired with stop(); the permanent listener is registered here.
			m_localPlayerIdPortal = PlayerInfo.Get.profile.PortalId;
			GameContext.Get.duelManager.addPermanentListener(onReadDuelInfo);
			m_idDuel = (GameContext.Get.duelManager.hasDuel ())?GameContext.Get.duelManager.duelInfo.idDuel:0;
			m_displayedEvent = -1;
			m_currentEventStart = 0;
			m_numReadEvents = 0;
		}
		public virtual void stop()
		{
			GameContext.Get.duelManager.removePermanentListener(onReadDuelInfo);
		}

		// just for testing:
		private string historyToString(List <ModelDuelHistoryEvent> history)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder ();
			// Running point totals for each side; times are printed in seconds since the first
			// event.
			float me = 0, enemy = 0;
			int t0 = (history.Count > 0)?history[0].serverTimestamp:0;
			for (int i=0 ; i < history.Count; i++)
			{
				ModelDuelHistoryEvent ev = history[i];
				sb.Append("[" + (ev.serverTimestamp - t0).ToString() + "]:");
				if (ev.hunted != null)
				{
					if (ev.portalId != m_localPlayerIdPortal)
					{
						enemy += ev.hunted.description.points;
						sb.Append("e( " + enemy.ToString("0.0") + " ):");
					} else {
						me += ev.hunted.description.points;
						sb.Append("me( " + me.ToString("0.0") + " ):");
					}
					sb.Append(ev.hunted.description.animal.Name + "##");
				}
			}
			return sb.ToString();
		}

		// Called whenever the duel manager refreshes the duel info,
		// this function obtains info about new duel events from duelmanager
		// and keeps only events of the opponent.
		private void onReadDuelInfo(DuelManager mngr)
		{
			// Works by count: it relies on the cached history list only growing, reading entries
			// from m_numReadEvents up to the end.
			if (!mngr.hasDuel())
				return;
			
			List<ModelDuelHistoryEvent> history = mngr.getHistory(mngr.duelInfo.idDuel);
			if (history != null)
			{
				int numNewEvents = history.Count - m_numReadEvents;
				for (int i = 0; i < numNewEvents; ++i)
				{
					ModelDuelHistoryEvent ev = history[m_numReadEvents + i];

					if (ev.portalId != m_localPlayerIdPortal)
						m_events.Add(ev);
				}

				m_numReadEvents = history.Count;
			}
		}

		// called by owner:
		public void update()
		{
			// At most one event advances per call; with 3 queued events and none shown, three
			// calls show all of them.
			if (m_events.Count > 0)
			{
				if (m_displayedEvent == -1) 
				{
					m_displayedEvent = 0;
					m_currentEventStart = Time.realtimeSinceStartup;
					onNewEvent(m_events[m_displayedEvent]);
				}
				else if (m_events.Count > m_displayedEvent + 1)
				{
					m_displayedEvent++;
					m_currentEventStart = Time.realtimeSinceStartup;
					onNewEvent(m_events[m_displayedEvent]);
				}
			}

			onUpdate();
		}
		
		// overridables:
		public virtual void onUpdate() {}
		public virtual void onNewEvent(ModelDuelHistoryEvent ev) {}
	}
}
