/*
 * Holds scene references for one location marker on a map. It has five state buttons, covering
 * selected, open and locked with premium variants, plus lock-reason wrappers and texts, an airport
 * marker, name and quest-progress texts, an icon, a tooltip and challenge progress images. Other
 * code sets them.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui
{
	public class ViewConnectorLocationOnMap : ViewConnectorBase
	{
		public Button stateSelectedPremium;
		public Button stateSelectedNonPremium;
		public Button stateOpenPremium;
		public Button stateOpenNonPremium;
		public Button stateLocked;
		
		public Image lockedIconWrapper;
		public Text lockedLevel;
		public GameObject lockedByLevelWrapper;
		public GameObject lockedByPreviousWrapper;
		public GameObject stateAirport;
		public Text locationName1;

		public Text locationName2;
		public GameObject activeNameWrapper;
		public SpriteFromBundleLoader icon;
		public Text questProgress1;
		public Text questProgress2;
		public TooltipOwner tooltip;
		public NamedUI namedUI;

		public GameObject challengesWrapper;
		public GameObject challenge;
		public GameObject commissions;
		public GameObject questProgressWrapper;
		public Image[] challengeProgressBars;
        public Image[] challengeCommissionProgress;
	}
}
