/*
 * Exposes the two buttons of the failed-finish panel, which ViewFinishInfoFail hands out to its
 * owner.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorFinishInfoFail : ViewConnectorBase
	{
		public Button buttonCancel;

		public Button buttonStoper;
	}
}
