/*
 * Holds the scene references for one animal icon: the portrait, the boss crown and glow visuals,
 * and its tooltip owner.
 */
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorAnimalIcon : ViewConnectorBase
	{
		public Image icon;
		public Image crown;
		public Image crownGlow;
		public Image goldFrameGlow;
		public UnityEngine.GameObject glow;
		public TooltipOwner tooltipOwner;
	}
}
