/*
 * Holds value and unit-label slots; a null minutes slot makes ViewTimer use its two-slot layout.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorTimer : ViewConnectorBase
	{
		public Text days;
		public Text hours;
		public Text minutes;

		public Text daysSymbol;
		public Text hoursSymbol;
		public Text minutesSymbol;
	}
}
