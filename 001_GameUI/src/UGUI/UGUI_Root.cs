/*
 * Relative layout marked as the root by its fixed window id of -100.
 */
using UnityEngine;

namespace UGUI
{
	public class UGUI_Root : UGUI_RelativeLayout
	{
		public enum ERootID
		{
			ROOT = -100,
		}

		public UGUI_Root()
			: base()
		{
			m_window_id = (int)ERootID.ROOT;
		}
	}
}
