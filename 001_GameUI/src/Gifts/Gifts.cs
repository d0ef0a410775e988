/*
 * Keeps the client's copy of a gift list and its countdown. refresh replaces both from a server
 * response and stamps the current TimeStamp.getNowUTS value. The timeLeft getter then lowers the
 * countdown locally by the time elapsed since the last stamp, with no further network call.
 */
using System.Collections.Generic;

namespace Gifts
{
	public class GiftsState
	{
		private int m_timeLeft;
		private int m_lastNowUTS;
		public List<OneGiftState> gifts = new List<OneGiftState>();

		public GiftsState()
		{
		}

		public void dispose()
		{}

		public int timeLeft
		{
			get
			{
				// A zero countdown is returned unchanged and its stamp is not advanced, so it
				// stays zero until the next refresh.
				if (m_timeLeft == 0)
					return 0;
				// icing on the cake: use arithmetic decrement because synchronizing with network before any refresh occurrs would be silly
				int dt = BasicTypes.TimeStamp.getNowUTS() - m_lastNowUTS;
				// Both fields move by dt, so the next read subtracts only the time passed since
				// this one: for example, 100 left with 30 elapsed gives 70, and the stamp moves
				// forward by 30.
				m_timeLeft -= dt;
				m_lastNowUTS += dt;
				return m_timeLeft;
			}
		}

		public void refresh(ClientConnection.RefreshGiftsResponse msg)
		{
			m_timeLeft = msg.timeLeft;
			m_lastNowUTS = BasicTypes.TimeStamp.getNowUTS();
			gifts.Clear();
			if (msg.gifts != null)
			{
				foreach (var entry in msg.gifts)
				{
					var gift = new OneGiftState();
					gift.item = Items.ItemRef.fromServer(entry.item);
					// A null or empty alreadyGiven string leaves the field null, meaning no
					// profile is attached.
					if (!string.IsNullOrEmpty(entry.alreadyGiven))
						gift.alreadyGiven = new Model.Profile(entry.alreadyGiven);
					gifts.Add(gift);
				}
			}
		}
	}

	public class OneGiftState
	{
		public Items.ItemRef item;
		public Model.Profile alreadyGiven = null;
	}
}
