/*
 * Exposes the texts, images and transforms of the points popup shown after a shot.
 */
namespace Gui {
	using UnityEngine;
	using UnityEngine.UI;

	public class ViewConnectorPoints:ViewConnectorBase {
		public Animator animator;
		public Text points1;
		public Text points2;
		public Text range;
		public Text areaHit;
		public Text newRecord;
		public Image[] newRecordImages;
		public Image area;
		public RectTransform wrapper;
		public RectTransform flash;
		public System.Action onPointsShown;
		public GameObject top;
		public GameObject pointsLab;
		public GameObject heartShotBg;

		/// <summary>
		/// Runs the callback at most once: it is cleared after the call, so a repeated trigger does
		/// nothing until a new callback is assigned.
		/// </summary>
		public void pointsShown() {
			if(onPointsShown != null) {
				onPointsShown();
				onPointsShown=null;
			}
		}
	};
}
