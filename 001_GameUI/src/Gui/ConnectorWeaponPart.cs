/*
 * Fills one weapon-part card from a part: background and icon paths, weapon, region and localized
 * upgrade names, and a click action on the chest button. Unowned parts are drawn at half opacity.
 * A debug handler sends an addPart command for the stored part, then a player message.
 */
using UnityEngine;
using Model;
using UnityEngine.UI;
using UnityEngine.Events;

namespace Gui
{
	public class ConnectorWeaponPart : MonoBehaviour
	{
		public Text regionName;
		public Text weaponName;
		public Text upgradeName;
		public SpriteFromBundleLoader background;
		public SpriteFromBundleLoader icon;
		public CanvasGroup canvasGroup;
		public Button debugAdd;
		public Button gotoBuyChestBtn;

		void Start()
		{
		}

		void onDebugAdd()
		{
			// Relies on fill having stored part.
			Network.AskQuery(new ClientConnection.MessageDebugCommand("addPart", part.Xmlid, string.Empty, null));
			Network.AskQuery(new ClientConnection.MessagePlayer(null));
		}

		private Items.WeaponPart part;

		public void fill(Items.WeaponPart part, UnityAction onClick, bool forceOwned = false)
		{ 
			this.part = part;

			background.path = part.getPathToBackground();
			icon.path = part.getPathToIcon();
			weaponName.text = part.weapon.Name;
			regionName.text = part.weapon.region.Name;

			if(onClick != null)
			gotoBuyChestBtn.onClick.AddListener(onClick);

			upgradeName.text = Common.GetText("part.upgrade." + part.type);

			RectTransform rect = transform as RectTransform;

			// Owned or forced cards get full opacity and an anchored position reset to zero;
			// unowned cards keep their position.
			if (part.owned || forceOwned) {
				canvasGroup.alpha = 1f;
				rect.anchoredPosition = Vector2.zero;
			} else {
				canvasGroup.alpha = 0.5f;
			}
		}
	}
}
