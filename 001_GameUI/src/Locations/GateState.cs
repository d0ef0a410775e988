using System.Collections.Generic;

namespace Locations
{
	/// <summary>
	/// A location's gate: the items accepted to open it and how many of them are needed, whether it is
	/// still locked, the gold that opens it at once, and the friends already asked for items.
	/// </summary>
	public class GateState
	{
		public int requiredGateItems;
		public class GateItem
		{
			public int type;
			public string portalId;
		}

		public List<GateItem> gateItems = new List<GateItem>();
		public bool locked;
		public int goldNeeded;
		public List<string> spammedFriends = new List<string>();

		public void fromBackend(ClientConnection.RegionStateResponse.GateStateMessage msg)
		{
			requiredGateItems = msg.requiredGateItems;
			locked = msg.locked;
			goldNeeded = msg.goldNeeded;

			gateItems.Clear();
			if (msg.items != null)
			{
				foreach (var itemMsg in msg.items)
				{
					gateItems.Add(new GateItem { type = itemMsg.type, portalId = itemMsg.protalId });
				}
			}

			spammedFriends.Clear();
			if (msg.spammedFriends != null)
			{
				spammedFriends.AddRange(msg.spammedFriends);
			}
		}
	}
}
