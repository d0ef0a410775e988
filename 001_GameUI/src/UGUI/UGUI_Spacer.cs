/*
 * Component that fills 100% of the parent's width and height by default.
 */
using UnityEngine;

namespace UGUI
{
	public class UGUI_Spacer : UGUI_Component
	{
		public UGUI_Spacer()
			:base()
		{
			percent_width = 100f;
			percent_height = 100f;
		}
	}
}
