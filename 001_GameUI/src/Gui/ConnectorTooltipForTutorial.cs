/*
 * Extends the tooltip connector with a title and a description text field, which are filled in
 * from outside.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ConnectorTooltipForTutorial : ViewConnectorTooltipBase
	{
		public Text title;
		public Text description;
	}
}
