/*
 * References for a task summary row, with separate background, indicator and description elements
 * for the failed look and the succeeded look.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorTaskSummary : ViewConnectorBase
	{
		public Image bgFailed;

		public Image bgSuccess;

		public Image indicatorFailed;

		public Image indicatorSuccess;

		public Text number;

		public Text descFailed;

		public Text descSuccess;
	}
}
