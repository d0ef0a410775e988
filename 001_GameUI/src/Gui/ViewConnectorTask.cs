/*
 * Holds a task row's number and description labels, which ViewTask fills in.
 */
using UnityEngine;
using UnityEngine.UI;
using Items;

namespace Gui
{
	public class ViewConnectorTask  : ViewConnectorBase {
		public Text number;
		public Text description;
	}
}
