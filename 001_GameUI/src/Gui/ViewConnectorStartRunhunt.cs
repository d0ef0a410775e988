/*
 * Holds the run-hunt start screen's UI references. ViewStartRunhunt builds one perk view per entry
 * in perks and fills the title, description and ammo button from these fields.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorStartRunhunt : ViewConnectorBase
	{
		public InjectPrefab gear;        
		public InjectPrefab weapon;
		public Button ammos;
		public SpriteFromBundleLoader ammoIcon;
		public Text ammoText;
		public Text title;
		public Text description;

		public InjectPrefab[] perks;
		public InjectPrefab adventureTip;

		public RectTransform perksContainer;

		public TooltipOwner ammoTooltip;
	}
}
