


/*
 * Layer sized to 100% of its parent that takes mouse input, with z-order 1000.
 */
using UGUI;
using GameUI;

namespace StartNewQuest
{
	public class UGUI_ViewStateBackground : UGUI_RelativeLayout
	{
		public UGUI_ViewStateBackground()
		{
		
			percent_width 	= 100f;
			percent_height	= 100f;
			
			mouse_opaque 	= true;
			
			zet_order		= 1000;
		}
	
	}
}
