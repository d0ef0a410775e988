using System.Collections.Generic;
using UnityEngine;

namespace Gui
{
	/// <summary>
	/// A snapping scroll whose pages are the cards in children, of any widths: page i is the
	/// position that centres card i in the viewport.
	/// </summary>
	public class AdventureScroll : SnappingScroll
	{
		public List<RectTransform> children;

		protected override float positionOf(int target)
		{
			if (children == null || target < 0 || target >= children.Count)
			{
				return base.positionOf(target);
			}
			RectTransform viewport = scrollRect.viewport != null ? scrollRect.viewport : (RectTransform)transform;
			float scrollable = scrollRect.content.rect.width - viewport.rect.width;
			if (scrollable <= 0f)
			{
				return 0f;
			}
			RectTransform card = children[target];
			float cardCentre = card.localPosition.x + (0.5f - card.pivot.x) * card.rect.width - scrollRect.content.rect.xMin;
			return Mathf.Clamp01((cardCentre - viewport.rect.width / 2f) / scrollable);
		}
	}
}
