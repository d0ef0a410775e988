/*
 * Holds one horizontal flight setting: an angle range that starts at 1 to 1, and an optional
 * change range. The list type copies itself by calling deepCopy on each element.
 */
using System.Collections.Generic;

namespace Animals
{
	public class FlyHorizontalParam
	{
		public MinMax? change;
		public MinMax angle = new MinMax{ Min = 1F, Max = 1F };

		public FlyHorizontalParam deepCopy()
		{
			var copy = new FlyHorizontalParam();
			copy.angle = this.angle;
			if(change != null)
				copy.change = this.change;
			return copy;
		}
	}

	public class FlyHorizontalParamsList : List<FlyHorizontalParam>
	{
		public FlyHorizontalParamsList deepCopy()
		{
			var copy = new FlyHorizontalParamsList();
			foreach(var item in this)
			{
				copy.Add(item.deepCopy());
			}
			return copy;
		}
	}
}
