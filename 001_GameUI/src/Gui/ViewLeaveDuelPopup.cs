/*
 * Shows the leave-duel popup and lets the caller attach handlers to its stay and leave buttons.
 */
using UnityEngine.Events;

namespace Gui
{
	public class ViewLeaveDuelPopup : ViewBase<ConnectorLeaveDuelPopup>
	{
		public ViewLeaveDuelPopup()
			: base("GUI/Duels/LeaveDuelPopup", GuiUtils.SortLayer.MAIN, null)
		{
		}

		public void addStayButtonListener(UnityAction onStay)
		{
			// Listeners are added, not replaced, so each call stacks another handler.
			connector.stayButton.onClick.AddListener(onStay);
		}

		public void addLeaveButtonLister(UnityAction onLeave)
		{
			connector.leaveButton.onClick.AddListener(onLeave);
		}
	}   /* class LeaveDuelPopup */

} /* namespace Gui */
