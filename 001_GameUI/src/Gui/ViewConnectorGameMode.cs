/*
 * Holds the scene references for one game-mode button: its labels, padlock, particle effects and
 * the animator that moves it between foreground and background.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorGameMode : ViewConnectorBase
	{
		public Image questsIcon;
        public Image imageLabelYellow;
        public Image imageLabelBlack;
        public Image progressLabelWrapper;
		public Text label;
		public Text progressLabel;
		public Image padlock;

        public ParticleSystem particlesFireflies;
        public ParticleSystem particlesGlow;

        public Animator animator;
	}
}
