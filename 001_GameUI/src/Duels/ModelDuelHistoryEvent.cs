/*
 * Turns one server duel history event into a client model. The timestamp and player portal id are
 * copied, the hunted animal and the task are converted only when present, and missing horn point
 * fields become 0. DuelManager appends these in server order, and HistoryDisplay filters them by
 * portalId.
 */
using BasicTypes;
using ClientConnection;
using ClientConnection.Extensions;
using Model;
using UnityEngine;
using Missions;
using Task = Missions.Task;

namespace Duels
{
	public class ModelDuelHistoryEvent
	{
		public int serverTimestamp;
		public string portalId;
		public HuntingInfo.HuntedAnimalForSummary hunted;
		public Task task;
		public int hornPointsSum;
		public int hornPoints;

		public static ModelDuelHistoryEvent fromServer(ResponseDuelInfo.HistoryEvent ev)
		{
			ModelDuelHistoryEvent rv = new ModelDuelHistoryEvent ();
			rv.serverTimestamp = ev.timestamp;
			rv.portalId = ev.player;
			if (ev.hunted != null)
			{
				rv.hunted = HuntingInfo.HuntedAnimalForSummary.fromBackend(ev.hunted);
			}
			if (ev.task != null)
			{
				rv.task = ev.task.ToModel();
			}
			rv.hornPointsSum = ev.hornPointsSum.HasValue? ev.hornPointsSum.Value : 0;
			rv.hornPoints = ev.hornPoints.HasValue? ev.hornPoints.Value : 0;
			return rv;
		}
	}
}
