using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// Tutorial arrow: one of four arrow images, kept each frame next to target, border away from
	/// the target's edge on the side the shown arrow points from (an up arrow stands under the
	/// target, a left arrow on its right).
	/// </summary>
	public class ConnectorTooltipArrowForTutorial : ViewConnectorBase
	{
		public Image up;
		public Image down;
		public Image left;
		public Image right;

		public RectTransform target;
		public float border;

		void LateUpdate()
		{
			if (target == null)
			{
				return;
			}
			Rect targetRect = GuiUtils.getRectInScreenSpace(target);
			Vector2 position = targetRect.center;
			if (up.gameObject.activeSelf)
			{
				position.y = targetRect.yMin - border;
			}
			else if (down.gameObject.activeSelf)
			{
				position.y = targetRect.yMax + border;
			}
			else if (left.gameObject.activeSelf)
			{
				position.x = targetRect.xMax + border;
			}
			else if (right.gameObject.activeSelf)
			{
				position.x = targetRect.xMin - border;
			}
			transform.position = GuiUtils.fromScreenSpaceToWorldSpace(position);
		}
	}
}
