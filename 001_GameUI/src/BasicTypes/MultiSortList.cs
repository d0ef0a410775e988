/*
 * A list kept in ascending order when items are added with AddSort, which inserts each item where
 * binary search places it.
 */
using System;
using System.Collections.Generic;
using BasicTypes;

namespace BasicTypes
{
    public class MultiSortList<T> : List<T> where T : IComparable<T>
    {
        public MultiSortList()
    		: base()
    	{
    	}

        public void AddSort(T t)
        {
            int index = BinarySearch(t);
            if (0 > index)
            {
                // ~index is the insertion point that keeps the order.
                Insert(~index, t);
            }
            else
            {
                Insert(index, t);
            }
        }
    }
}
