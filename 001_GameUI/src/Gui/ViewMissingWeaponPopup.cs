/*
 * Shows a single-button popup about a missing weapon; callers attach the button's action through
 * addButtonListener after construction.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorMissingWeaponPopup : ViewConnectorBase
	{
		public Button button;
	}

	public class ViewMissingWeaponPopup : ViewBase<ViewConnectorMissingWeaponPopup>
	{
		public ViewMissingWeaponPopup():
			base(
				"GUI/MissingWeaponPopup/MissingWeaponPopup", 
				GuiUtils.SortLayer.MAIN,
				null		
			)
		{
		}

		public void addButtonListener(UnityAction listener)
		{
			connector.button.onClick.AddListener(listener);
		}
	}
}
