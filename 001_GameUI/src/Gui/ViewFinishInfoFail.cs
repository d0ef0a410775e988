/*
 * Loads the failed-finish prefab and hands its cancel and stoper buttons to the owner, which
 * attaches its own click listeners.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewFinishInfoFail : ViewBase<ViewConnectorFinishInfoFail>
	{
		public ViewFinishInfoFail(string prefabPath, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN, Transform parentTransform = null) : base(prefabPath, sortLayer, parentTransform)
		{
		}

		public Button getCancelButton()
		{
			return this.connector.buttonCancel;
		}

		public Button getStoperButton()
		{
			return this.connector.buttonStoper;
		}
	}
}
