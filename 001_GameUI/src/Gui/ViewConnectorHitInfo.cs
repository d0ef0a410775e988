/*
 * Exposes three text fields for a hit panel: body part, record, points.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gui
{
	public class ViewConnectorHitInfo : ViewConnectorBase {
		public Text bodyPartText;
		
		public Text recordText;
		
		public Text pointsText;
	}
}
