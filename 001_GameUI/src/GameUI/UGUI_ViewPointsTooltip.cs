/*
 * A points tooltip body: it sets a width of 260 and the paddings before the base builds its
 * children, hides the standard tip label, and fills the space with a points vbox at layout weight
 * 1.
 */
using UnityEngine;

using UGUI;

namespace GameUI
{
	public class UGUI_ViewPointsTooltip : UGUI_TooltipLH
	{
		private UGUI_PointsTooltip		vbox_points		= null;
		
		public UGUI_ViewPointsTooltip ()
		{
		}
		
		public override void createChildren()
		{
			width				= 260;
			padding_top			= 5;
			padding_bottom		= 0;
			
			base.createChildren();
			
			m_label_tip.visible	= false;
			
			vbox_points	= new UGUI_PointsTooltip();
			addChild( vbox_points );
			
			addWeight( vbox_points, 1 );
		}
	}
	
}
