using Model;

namespace Items
{
	/// <summary>
	/// A weapon upgrade of one category and level, with the modifiers it adds to the weapon.
	/// </summary>
	public class Upgrade : Item
	{
		public uint level;

		/// <summary>
		/// Level limit that goes with the upgrade; none unless set.
		/// </summary>
		public uint maxLevel = uint.MaxValue;

		public Modifiers modifiers = new Modifiers();

		/// <summary>
		/// Licence points that buying the upgrade gives; null when none.
		/// </summary>
		public ItemRef points;

		public BulletTimeSoundOptional bulletTimeSound = new BulletTimeSoundOptional();
	}

	/// <summary>
	/// A scope: the upgrade that makes a weapon aim through a sight.
	/// </summary>
	public class Scope : Upgrade
	{
	}
}
