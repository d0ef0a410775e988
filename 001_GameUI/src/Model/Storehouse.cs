/*
 * Keeps the player's owned items as a public list of ItemRef stacks plus one ItemRef per
 * SpecialType, and answers count, lookup and category queries over them. The mutating methods
 * notify no one. Callers change the data, then call commitItemsChange or commitSpecialChange, and
 * each registered listener gets one callback with the matching EChangeType. The category
 * enumerator reads the live list lazily, so it sees changes made after it was created.
 */
using System.Collections.Generic;
using Items;

namespace Model
{
	public class Storehouse
	{
		public delegate void OnItemsChange(EChangeType changed);
		
		public enum EChangeType
		{
			ITEMS,
			SPECIAL
		}
		
		private OnItemsChange m_callbackOnItemsChange;

		/// <summary>
		/// Listeners are combined into one multicast delegate, and removing a callback that was
		/// never added does nothing.
		/// </summary>
		public void addListener(OnItemsChange callback) { m_callbackOnItemsChange += callback; }
		public void removeListener(OnItemsChange callback) { m_callbackOnItemsChange -= callback; }

		public void commitItemsChange() {
			if (m_callbackOnItemsChange != null) {
				m_callbackOnItemsChange(EChangeType.ITEMS);
			}
		}

		/// <summary>
		/// Call this method after processing of special items change
		/// </summary>
		public void commitSpecialChange() {
			if (m_callbackOnItemsChange != null) {
				m_callbackOnItemsChange(EChangeType.SPECIAL);
			}
		}

		public void setSpecial(SpecialType specialType, ItemRef item) {
			m_specialItems[specialType] = item;
		}

		/// <summary>
		/// The type must already have been stored with setSpecial, or the dictionary indexer throws
		/// KeyNotFoundException; the same holds for setSpecialAmount.
		/// </summary>
		public void addSpecial(SpecialType specialType, int value) {
			m_specialItems[specialType].Amount += value;
		}
		
		public void setSpecialAmount(SpecialType specialType, int value)
		{
			m_specialItems[specialType].Amount = value;
		}

		public uint getSpecial(SpecialType specialType)
		{
			ItemRef itemRef;
			// A type that was never set yields 0 instead of throwing.
			if (m_specialItems.TryGetValue(specialType, out itemRef)) {
				return (uint)itemRef.Amount;
			}
			return 0;
		}
		
		/// <summary>
		/// Sums the amounts of every stack of the item, so stacks of 3 and 5 give 8. Special items
		/// are searched only when the list holds none of it.
		/// </summary>
		public int ownedCount(Item item) {
			int count = 0;
			for (int j = 0;j < m_storehouse.Count;j++) {
				if (m_storehouse[j].Item == item) {
					count += m_storehouse[j].Amount;
				}
			}
			if (count == 0) {
				foreach(KeyValuePair<SpecialType, ItemRef> i in m_specialItems) {
					if (i.Value.Item == item) {
						count += i.Value.Amount;
                    }
                }
			}
			return count;
		}

		/// <summary>
		/// Returns only the first matching stack, or null when the item is not in the list; special
		/// items are not searched.
		/// </summary>
		public ItemRef getItemRef(Item item) {
			for (int j = 0;j < m_storehouse.Count;j++) {
				if (m_storehouse[j].Item == item) {
					return m_storehouse[j];
				}
			}
			return null;
		}

		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb.AppendLine("StoreHouse(" + m_storehouse.Count + "):");
			for (int i = 0; i < m_storehouse.Count; ++i)
			{
				sb.AppendLine( i + ": " + m_storehouse[i].Item.Xmlid + ", " + m_storehouse[i].Amount);
			}
			return sb.ToString();
		}

		public System.Collections.Generic.List<Items.ItemRef> m_storehouse = new System.Collections.Generic.List<Items.ItemRef>();
		private Dictionary<SpecialType, ItemRef> m_specialItems = new Dictionary<SpecialType, ItemRef>();


		public CategoryItemsEnumerator getCategoryEnumerator(Category category)
		{
			return new CategoryItemsEnumerator(m_storehouse, category);
		}

		/// <summary>
		/// Filters by Item.Category on each enumeration. It indexes the list directly, so items
		/// added during a loop are still reached and no modification exception is raised.
		/// </summary>
		public class CategoryItemsEnumerator : System.Collections.Generic.IEnumerable<Items.ItemRef> {

			private List<ItemRef> m_collection;
			private Category m_category;

			public CategoryItemsEnumerator(List<ItemRef> collection, Category category)
			{
				m_collection = collection;
				m_category = category;
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{ return GetEnumerator(); }

			public System.Collections.Generic.IEnumerator<Items.ItemRef> GetEnumerator()
			{
				int i = 0;
				while (i < m_collection.Count) {
					if (m_collection[i].Item.Category == m_category) {
						yield return m_collection[i];
					}
					++i;
				}
			}
		}
	}
}
