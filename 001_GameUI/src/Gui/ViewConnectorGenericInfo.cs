/*
 * Connector that exposes Inspector-assigned UI references for a generic info window. The Header
 * attributes split them into a main view group and a tabs group.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui
{
	public class ViewConnectorGenericInfo : ViewConnectorBase
	{
		[Header("Main View")]
		public Text titleText;
		public Text windowDescription;
		public Text closeButtonText;
		public Button closeButton;
		public Scrollbar windowScrollbar;
		[Header("Tabs View")]

		public Scrollbar tabScrollbar;
		public GenericInfoTab[] infoTabs;



	}
}
