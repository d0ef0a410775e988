/*
 * Holds the duel bar's widgets for both players and animates the split between the left and right
 * score bars. Update moves currentScore toward targetScore by at most speed per frame. It then
 * stretches leftBar's right edge and rightBar's left edge to that fraction, so the two bars meet
 * at the same point.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui
{
	public class ConnectorDuelBar : ViewConnectorBase
	{
		public Image leftAvatar;
		public Image leftFlag;
		public Text leftPoints;
		public Text leftRemainder;
		public RectTransform leftBar;
        public Text leftName;

        public Image rightAvatar;
		public Image rightFlag;
		public Text rightPoints;
		public Text rightRemainder;
		public RectTransform rightBar;
        public Text rightName;

        public CanvasGroup taskPanel;
        public Image taskIcon;
		public Text taskName;
        public Animator animator;
		public Animator taskAnimator;
        public Animator nameAnimator;

        public GameObject flame1;
        public GameObject flame2;
		
		public InjectPrefab injectorLeftHBL;
		public InjectPrefab injectorRightHBL;

		[Range(0.0f, 0.3f)]
		public float speed = 0.01f;
		
		private float currentScore = 0.5f;
		/// <summary>
		/// ViewDuelBar.setPoints writes the local player's share of total points here, from 0 to 1.
		/// </summary>
		public float targetScore = 0.5f;
		
		void Update()
		{
			if (Mathf.Abs(this.currentScore - this.targetScore) > 0.00000001f)
			{
				// Example: current 0.5, target 0.8 and speed 0.01 give 0.51 this frame, so the gap
				// closes in about 30 frames.
				this.currentScore += Mathf.Clamp(this.targetScore - this.currentScore, -this.speed, this.speed);
				this.leftBar.anchorMax = new Vector2(this.currentScore, 1.0f);
				// Zeroed offsets make each bar fill exactly the area between its anchors.
				this.leftBar.offsetMax = this.leftBar.offsetMin = Vector2.zero;
				this.rightBar.anchorMin = new Vector2(this.currentScore, 0.0f);
				this.rightBar.offsetMin = this.rightBar.offsetMax = Vector2.zero;
			}
		}
	}
}
