/*
 * Quit confirmation popup on the POPUP sort layer whose leave and stay buttons call the two
 * callbacks handed to the constructor.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.Events;
namespace Gui
{
	public class ConnectorQuitGame : ViewConnectorBase
	{
		public Button leaveButton;
		public Button stayButton;
	}

	public class ViewQuitGame : ViewBase<ConnectorQuitGame>
	{
		public ViewQuitGame(UnityAction onLeave, UnityAction onStay) : base("GUI/QuitGame/QuitGame", GuiUtils.SortLayer.POPUP)
		{
			connector.leaveButton.onClick.AddListener(onLeave);
			connector.stayButton.onClick.AddListener(onStay);
		}
	}

}
