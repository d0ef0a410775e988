using System.Collections.Generic;
using BasicTypes;

namespace StarterPacks
{
	/// <summary>
	/// A pack offered to new players for a limited time: the package item it gives and its store
	/// id.
	/// </summary>
	public class StarterPack
	{
		public Items.Item item;
		public string itemPackId;

		/// <summary>
		/// When the offer ends (UTS seconds).
		/// </summary>
		public int expirationUTS;

		/// <summary>
		/// Seconds until the offer ends; negative once it has.
		/// </summary>
		public int getTimeLeft(int nowUTS)
		{
			return expirationUTS - nowUTS;
		}
	}

	/// <summary>
	/// The starter packs on offer; update drops the ones whose time is out.
	/// </summary>
	public class StarterPacksManager
	{
		public List<StarterPack> starterPacks = new List<StarterPack>();

		public void update()
		{
			int now = TimeStamp.getNowUTS();
			starterPacks.RemoveAll(pack => pack.getTimeLeft(now) <= 0);
		}
	}
}
