/*
 * Runs one shared queue of HTTP queries: callers hand HttpQuery objects to askQuery, and each
 * update call turns them into live WWW requests and checks which have finished. A finished request
 * is logged with the traffic logger, routed to the query's handleOK or handleError, then disposed
 * and dropped from the active list. The messenger also tracks the start time of the oldest request
 * still running, so callers can tell how long the network has been stalled. The status value is
 * only stored here and reset to OK; other code sets and reads it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using TrafficLoggers;
namespace LHNetwork
{
	public class HttpMessenger
	{
		/// <summary>
		/// Sole instance, assigned by the private constructor itself; Get creates it on first use
		/// and reset replaces it.
		/// </summary>
		public static LHNetwork.HttpMessenger m_instance;
		private LHNetwork.HttpMessenger.EStatus m_status;
		/// <summary>
		/// Recomputed by every update as the earliest startTime among requests still running, or
		/// the time of that update if none are.
		/// </summary>
		private float m_oldestWaitingQueryStartTime;
		private List<LHNetwork.HttpQuery> m_pending = new List<LHNetwork.HttpQuery>();
		/// <summary>
		/// Each query is paired with the WWW it produced, so completion handling can reach both.
		/// </summary>
		private List<KeyValuePair<LHNetwork.HttpQuery, UnityEngine.WWW>> m_active = new List<KeyValuePair<LHNetwork.HttpQuery, UnityEngine.WWW>>();
		public enum EStatus
		{
			OK,
			ERROR,
			AUTHORIZATION_ERROR,
			REGISTER_ERROR
		}
		private HttpMessenger()
		{
			LHNetwork.HttpMessenger.m_instance = this;
			this.m_status = LHNetwork.HttpMessenger.EStatus.OK;
		}
		/// <summary>
		/// Disposes the old instance's requests without calling any handlers, then builds a fresh
		/// instance and runs one update so its timing field starts at the current time.
		/// </summary>
		public static void reset()
		{
			if (LHNetwork.HttpMessenger.m_instance != null)
			{
				LHNetwork.HttpMessenger.m_instance.dispose();
				LHNetwork.HttpMessenger.m_instance = null;
			}
			// Force HTTPMessenger instance creation.
			LHNetwork.HttpMessenger.Get.update();
		}
		public static LHNetwork.HttpMessenger Get
		{
			get
			{
				if (LHNetwork.HttpMessenger.m_instance == null)
				{
					new LHNetwork.HttpMessenger();
				}
				return LHNetwork.HttpMessenger.m_instance;
			}
		}
		public LHNetwork.HttpMessenger.EStatus getStatus()
		{
			return this.m_status;
		}
		public void setStatus(LHNetwork.HttpMessenger.EStatus status)
		{
			this.m_status = status;
		}
		/// <summary>
		/// The stamp is taken when the query is queued, not when its request starts, so wait times
		/// include the delay until the next update.
		/// </summary>
		public void askQuery(LHNetwork.HttpQuery query)
		{
			query.startTime = Time.realtimeSinceStartup;
			this.m_pending.Add(query);
		}
		public void update()
		{
			// Creating the WWW in update rather than in askQuery means queued queries only start
			// on the next update pass.
			foreach (LHNetwork.HttpQuery current in this.m_pending)
			{
				this.m_active.Add(new KeyValuePair<LHNetwork.HttpQuery, UnityEngine.WWW>(current, current.getWWW()));
				TrafficLoggers.HttpTrafficLogger.Get.registerQuery(current);
			}
			this.m_pending.Clear();
			this.m_oldestWaitingQueryStartTime = Time.realtimeSinceStartup;
			int i = 0;
			// The index only advances when an entry stays in the list, because RemoveAt shifts the
			// next entry into slot i.
			while (i < this.m_active.Count)
			{
				KeyValuePair<LHNetwork.HttpQuery, UnityEngine.WWW> keyValuePair = this.m_active[i];
				UnityEngine.WWW value = keyValuePair.Value;
				if (value.error != null)
				{
					// An errored request is removed only after handleError returns, while a
					// completed one is removed before handleOK runs.
					TrafficLoggers.HttpTrafficLogger.Get.registerAnswerForQuery(keyValuePair);
					keyValuePair.Key.handleError(keyValuePair.Value);
					value.Dispose();
					this.m_active.RemoveAt(i);
				}
				else if (value.isDone)
				{
					TrafficLoggers.HttpTrafficLogger.Get.registerAnswerForQuery(keyValuePair);
					this.m_active.RemoveAt(i);
					keyValuePair.Key.handleOK(value);
					value.Dispose();
				}
				else
				{
					// Example: queries started at 10 and 12 are still running at an update at time
					// 13, so the oldest start becomes 10, and a call at time 14 reports a wait of
					// 4.
					if (keyValuePair.Key.startTime < this.m_oldestWaitingQueryStartTime)
					{
						this.m_oldestWaitingQueryStartTime = keyValuePair.Key.startTime;
					}
					i++;
				}
			}
		}
		public bool hasAnyWaitingQueries()
		{
			return this.m_active.Count + this.m_pending.Count > 0;
		}
		public float getOldestQueryWaitDuration()
		{
			return Time.realtimeSinceStartup - this.m_oldestWaitingQueryStartTime;
		}
		/// <summary>
		/// Running requests are disposed without calling handleOK or handleError.
		/// </summary>
		public void dispose()
		{
			this.m_pending.Clear();
			for (int i = 0; i < this.m_active.Count; i++)
			{
				UnityEngine.WWW value = this.m_active[i].Value;
				value.Dispose();
			}
			this.m_active.Clear();
			this.m_oldestWaitingQueryStartTime = Time.realtimeSinceStartup;
			this.m_status = LHNetwork.HttpMessenger.EStatus.OK;
		}
	}
}
