using System;
using System.Collections.Generic;

namespace StartNewQuest{
	/// <summary>
	/// One of the columns inside the Player's requirements match. There can be
	/// n number of these columns, each one creating an OR for the User
	/// </summary>
	public class ReqItem
	{

		/// <summary>
		/// Required specific item in this column (eg. M1911)
		/// </summary>
		public Items.Item requiredItem;
		
		/// <summary>
		/// Required category in this column (eg. arms)
		/// </summary>
		public Items.Category requiredCategory;
		
		/// <summary>
		/// The requirements with this column (eg. Range, Accuracy, Damage)
		/// </summary>
		public List<ReqField> weaponRequirements = new List<ReqField>();


		public override string ToString ()
		{

			// A null item or category is left out, so with neither set only the prefix is
			// returned.
			string s = "[ReqItem] ";

			if (requiredItem != null) {
				s += "item: "+requiredItem.Name + " ";
			}

			if (requiredCategory != null) {
				s += "category: "+requiredCategory.Name + " ";
			}

			return s;
		}

		/// <summary>
		/// MemberwiseClone shares the weaponRequirements list with the copy, so adding to one list
		/// changes both.
		/// </summary>
		public ReqItem shallowCopy(){
			return (ReqItem)this.MemberwiseClone();
		}
	}
}
