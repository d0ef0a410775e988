/*
 * References one task row of the free-hunt summary: its description, level icons, success and
 * failure icons and backgrounds, prize slots and two animators.
 */
namespace Gui {
	using UnityEngine;
	using ClientConnection.EnumTypes;

	public class ViewConnectorFHTaskSummary:ViewConnectorBase {
		public UnityEngine.UI.Text description;
		public UnityEngine.UI.Image[] taskLevelIcon;

		public UnityEngine.UI.Image successIcon;
		public UnityEngine.UI.Image failureIcon;
		public UnityEngine.UI.Image bgLeft;
		public UnityEngine.UI.Image bgRight;

		public UnityEngine.Sprite bgLeftSuccess;
		public UnityEngine.Sprite bgRightSuccess;
		public UnityEngine.Sprite bgLeftFailure;
		public UnityEngine.Sprite bgRightFailure;

		public InjectPrefab[] prizes;
		public UnityEngine.Animator animLeft;
		public UnityEngine.Animator animRight;
		/// <summary>
		/// Fires the same trigger on both animators so the left and right halves animate together.
		/// The finished screen's Update calls this once per row, spaced in time.
		/// </summary>
		public void playAnimation() {
			animLeft.SetTrigger("IsEnabled");
			animRight.SetTrigger("IsEnabled");
		}
	}
}
