using Gui;
using UnityEngine;
using System;

namespace Gui
{
    /// <summary>
	/// View with 5 images which move accordingly to guiTarget position 
	/// or if guiTarget isn't specified to screen center with radius of border property.
    /// It allows to mask all screen areas with exception of area occupied by guiTarget.
	/// </summary>
    public class ViewBlend : ViewBase<ViewConnectorBlend>
    {

        /// <summary>
        /// Sort layer defaults to MASK; hints meant to sit above the dimming need a higher layer.
        /// </summary>
        public ViewBlend(GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MASK) : 
			base("GUI/Tutorial/Blend", sortLayer)
        {

        }

		/// <summary>
		/// Null means the clear area is centred on the screen origin with size twice the border.
		/// </summary>
		public RectTransform guiTarget
		{
            set
            {
                connector.target = value;
            }
            get
            {
                return connector.target;
            }
		}

		/// <summary>
		/// Extra screen-pixel margin added around the target on every side.
		/// </summary>
		public float border
        {
            set
            {
                connector.border = value;
            }
            get
            {
                return connector.border;
            }
        }

        public float alpha
        {
            set
            {
                connector.alpha = value;
            }
            get
            {
                return connector.alpha;
            }
        }

        /// <summary>
        /// Write-only; assigning replaces any earlier handler instead of adding to it.
        /// </summary>
        public Action onClick
        {
            set
            {
                connector.onClick = value;
            }
        }

    }
}
