/*
 * A scroll view that fills its parent at 100 percent in both directions. After the base setup, it
 * skins its vertical scrollbar with nine-slice bitmaps: a 30-wide track and a 30x72 bar.
 */
using UGUI;

namespace GameUI
{
	public class UGUI_GreenScrollView : UGUI_ScrollView
	{
		private const float ScrollWidth = 30;
		private const float ScrollHeight = 72;

		public UGUI_GreenScrollView()
		{
			percent_width = 100;
			percent_height = 100;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateScrollView();
		}

		/// <summary>
		/// Reads m_vscrollbar and its m_bar without null checks, so both must already exist when
		/// createChildren reaches this call.
		/// </summary>
		private void decorateScrollView()
		{
			m_vscrollbar.addDisplayElement(new DisplayElement3x3BitmapGUI("GUI_Elements/common/scroll_bar", 3), false);
			m_vscrollbar.width = ScrollWidth;
			m_vscrollbar.padding_bottom = 0;
			m_vscrollbar.padding_top = 0;
			m_vscrollbar.padding_left = 0;
			m_vscrollbar.padding_right = 0;

			m_vscrollbar.m_bar.addDisplayElement(new DisplayElement3x3BitmapGUI("GUI_Elements/common/scroll_button", 4), false);
			m_vscrollbar.m_bar.width = ScrollWidth;
			m_vscrollbar.m_bar.height = ScrollHeight;
		}
	}
}
