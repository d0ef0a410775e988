/*
 * References for one region tile: image, highlight, selected and inactive number images, name and
 * chests-to-open count.
 */
using UnityEngine.UI;
using UnityEngine;

namespace Gui {
	public class ViewConnectorChestMiniRegion : ViewConnectorBase {
		public Image regionImage;
		public Image regionLight;
		public Image numberSelected;
		public Image numberInactive;
		public Text numberText;
		public Text regionName;
		public Text chestsToOpenText;
		public GameObject chestsToOpenWrapper;
	}
}
