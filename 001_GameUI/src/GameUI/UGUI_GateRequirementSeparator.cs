/*
 * Builds a thin horizontal separator as an icon: a 27 by 1 strip placed 20 units down that
 * stretches a shared header-separator texture, which is fetched from the layout manager's texture
 * cache when the separator is constructed.
 */
using UGUI;
using UnityEngine;
using SimpleGraphics;

namespace GameUI
{
    public class UGUI_GateRequirementSeparator : UGUI_Icon
	{
		public UGUI_GateRequirementSeparator() : base()
		{
			m_name = "m_icon";
			x = 0;
			y = 20;
			width = 27;
			height = 1;
			icon_data = UGUI_Manager.layout_manager.m_textures_manager.get("GUI_Elements/common_new/separator_header");
			mode = EMode.eStretch;
		}

		public override void createChildren()
		{
			base.createChildren();

			decorateMe();
		}

		#region decoration

		private void decorateMe()
		{
		}
		#endregion
	}
}
