/*
 * Holds the start-duel bottom bar's opponent status text and animator, plus the countdown text and
 * its container.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui
{
	public class ConnectorBottomBarStartDuel : ViewConnectorBase
	{
		public Text opponentStatusText;
		public Text timerText;
        public GameObject containerTimer;
		public Animator animatorOpponentStatus;
	}
}
