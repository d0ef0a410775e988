/*
 * Holds start screen references: injected gear, weapon and adventure tip prefabs, the buttons,
 * icons and texts for the buff and ammo choices, perk slots, their container, and two tooltips.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorStartFreehunt : ViewConnectorBase
	{
		public InjectPrefab gear;

		public InjectPrefab weapon;

		public Button fhBuffs;

		public SpriteFromBundleLoader fhIcon;

		public Image fhEmpty;

		public Text fhText;

		public Button ammos;

		public SpriteFromBundleLoader ammoIcon;

		public Text ammoText;

		public Text title;

		public InjectPrefab[] perks;

		public InjectPrefab adventureTip;

		public RectTransform perksContainer;

		public TooltipOwner fhBuffTooltip;

		public TooltipOwner ammoTooltip;
	}
}
