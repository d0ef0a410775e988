/*
 * Holds the scene references for the enter-location screen: injected prefab slots for animals,
 * modes and the ticket, plus its text fields and images.
 */
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorEnterLocation : ViewConnectorBase
	{
		public InjectPrefab background;
		/// <summary>
		/// Each slot hosts one animal icon prefab, and ViewEnterLocation builds one ViewAnimalIcon
		/// per slot.
		/// </summary>
		public InjectPrefab[] animals;
		public InjectPrefab[] modes;
		public Text title;
		public Text gameModeName;
		public Text gameModeDescription;
		public Text locationName;
		public Text animalsTitle;
		[System.Obsolete ("Use locationSprite instead", false)]
		public Image locationIcon;
		public SpriteFromBundleLoader locationSprite;

        public InjectPrefab ticket;
        public Image ticketBg;
		
		public Button debugQuestSelectorButton;
	}
}
