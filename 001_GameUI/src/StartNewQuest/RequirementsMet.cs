namespace StartNewQuest{
	/// <summary>
	/// Given requirements
	/// </summary>
	public class RequirementsMet{
		/// <summary>
		/// Whether or not its met
		/// </summary>
		public bool met;
		/// <summary>
		/// The text of the met (this is like "Damage", "Amount of Ammo")
		/// </summary>
		public string text;
		/// <summary>
		/// The specific required value of the stat, like 15 damage required / 30 damage required
		/// </summary>
		public string value;

		/// <summary>
		/// The requirement row that this result describes.
		/// </summary>
		public ReqField reqField;
	}
}
