/*
 * Holds the previous/next buttons, snapping scroll, its content parent and tooltip driven by
 * ViewFreehuntBuffs.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorFreehuntBuffs : ViewConnectorBase
	{
		public Button previousButton;

		public Button nextButton;

		public SnappingScroll scroll;

		public Transform scrollContent;

		public TooltipOwner tooltip;
	}
}
