/*
 * Holds the duel-accepted window's name, Elo, avatar and flag widgets for each side, plus the
 * location name, location icon loader and animator.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui
{
	public class ConnectorDuelAccepted : ViewConnectorBase
	{
        
        public Text textLeftElo;
        public Text textRightElo;
        public Text textLeftName;
        public Text textRightName;
        public Text textLocationName;

        public Image iconLeftAvatar;
        public Image iconRightAvatar;
        public Image iconLeftFlag;
        public Image iconRightFlag;

        public SpriteFromBundleLoader iconLocation;

        public Animator animator;
        /// <summary>
        /// ViewDuelAccepted assigns this callback and disposes the window once it receives
        /// "finish".
        /// </summary>
        public AnimationCallback onAnimationSlideOut;
	}
}
