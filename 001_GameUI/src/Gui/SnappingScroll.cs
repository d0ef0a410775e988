using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Gui
{
	/// <summary>
	/// Pages the ScrollRect on its object horizontally over screens equal pages. A drag ends on
	/// the nearest page and reports it through onTargetChanged when it differs from the last one;
	/// goToTargetH glides to a page and jumpToTargetH sets it at once, both without reporting.
	/// </summary>
	public class SnappingScroll : MonoBehaviour, IBeginDragHandler, IEndDragHandler
	{
		public delegate void OnTargetChanged(int target);

		public OnTargetChanged onTargetChanged;

		public int screens = 1;

		/// <summary>
		/// How fast a glide closes in on its page, per second.
		/// </summary>
		public float snapSpeed = 10f;

		private int m_target;
		private bool m_moving;

		protected ScrollRect scrollRect
		{
			get { return GetComponent<ScrollRect>(); }
		}

		private int clampTarget(int target)
		{
			return Mathf.Clamp(target, 0, Mathf.Max(0, screens - 1));
		}

		/// <summary>
		/// The scroll's normalized horizontal position that shows page target.
		/// </summary>
		protected virtual float positionOf(int target)
		{
			return screens > 1 ? (float)target / (screens - 1) : 0f;
		}

		/// <summary>
		/// Keeps the current page inside a changed number of screens.
		/// </summary>
		public void refresh()
		{
			m_target = clampTarget(m_target);
		}

		public void goToTargetH(int target)
		{
			m_target = clampTarget(target);
			m_moving = true;
		}

		public void jumpToTargetH(int target)
		{
			m_target = clampTarget(target);
			m_moving = false;
			scrollRect.horizontalNormalizedPosition = positionOf(m_target);
		}

		/// <summary>
		/// Reports the current page through onTargetChanged.
		/// </summary>
		public void targetReached()
		{
			if (onTargetChanged != null)
			{
				onTargetChanged(m_target);
			}
		}

		public void OnBeginDrag(PointerEventData eventData)
		{
			m_moving = false;
		}

		public void OnEndDrag(PointerEventData eventData)
		{
			float position = scrollRect.horizontalNormalizedPosition;
			int nearest = 0;
			for (int i = 1; i < screens; i++)
			{
				if (Mathf.Abs(positionOf(i) - position) < Mathf.Abs(positionOf(nearest) - position))
				{
					nearest = i;
				}
			}
			bool changed = nearest != m_target;
			m_target = nearest;
			m_moving = true;
			if (changed)
			{
				targetReached();
			}
		}

		void Update()
		{
			if (!m_moving)
			{
				return;
			}
			float goal = positionOf(m_target);
			float position = Mathf.Lerp(scrollRect.horizontalNormalizedPosition, goal, Mathf.Clamp01(Time.unscaledDeltaTime * snapSpeed));
			if (Mathf.Abs(position - goal) < 0.001f)
			{
				position = goal;
				m_moving = false;
			}
			scrollRect.horizontalNormalizedPosition = position;
		}
	}
}
