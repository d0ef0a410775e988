/*
 * Places a name-and-description tooltip inside a UGUI_TooltipLH with weight 1. After the tooltip
 * is added, its two labels are filled with text looked up by key.
 */
namespace GameUI
{
	using UGUI;
	
	public class UGUI_ViewTooltipNameDescription : UGUI_TooltipLH
	{
		private UGUI_TooltipNameDescription m_inside;
		
		public UGUI_ViewTooltipNameDescription()
		{
		}

		public override void createChildren()
		{
			base.createChildren();
			
			this.m_inside = new UGUI_TooltipNameDescription();
			this.addChild(this.m_inside);
			this.addWeight(this.m_inside, 1);
			m_inside.m_label_top.text = Model.Common.GetText("album.value.tooltip.name", null);
			m_inside.m_label_bottom.text = Model.Common.GetText("album.value.tooltip.description", null);
		}
	}
}
