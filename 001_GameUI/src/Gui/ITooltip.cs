using UnityEngine;

namespace Gui
{
	/// <summary>
	/// A tooltip that TooltipManager places next to its target and its owner disposes.
	/// </summary>
	public interface ITooltip
	{
		void setPosition(TooltipManager.ETooltipLocation location, Vector3 attachmentPoint);
		void dispose();
	}
}
