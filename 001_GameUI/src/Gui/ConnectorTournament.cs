/*
 * Inspector references for a tournament screen: leaderboard scroll view with its row prefab,
 * countdown timer and label, animal name and icon, hunt and info buttons.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ConnectorTournament : ViewConnectorBase
	{
		public Text description;
		public ScrollRect scroll;
		
		public ViewConnectorTimer timer;
		public Text timerText;
		
		public Text animalName;
		public SpriteFromBundleLoader icon;
		public Button buttonHunt;
		public Button buttonInfo;
		public GameObject slotPrefab;
	}
}
