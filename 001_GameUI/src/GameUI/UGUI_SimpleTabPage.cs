/*
 * Base for tab pages, which must rebuild their content in RefreshContent.
 */
using UnityEngine;
using UGUI;

namespace GameUI
{
	public abstract class UGUI_SimpleTabPage : UGUI_RelativeLayout, IRefreshable
	{
		public abstract void RefreshContent();
	}
}
