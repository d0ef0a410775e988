/*
 * Holds references assigned on prefabs: one connector for the hunted-animals window (title, scroll
 * view, slot prefab) and one per slot (result texts, sprite loaders, sex marks, stars, crown, info
 * button), which ViewHuntedAnimal fills.
 */
using UnityEngine;
using Model;

namespace Gui {
	public class ConnectorHuntedAnimal : ViewConnectorBase {

		public UnityEngine.UI.Text title;

		public UnityEngine.UI.ScrollRect scroll;

		public GameObject slotPrefab;
	}

	public class ConnectorHuntedAnimalSlot: ViewConnectorBase {

		public UnityEngine.UI.Text points;

		public UnityEngine.UI.Text exp;

		public UnityEngine.UI.Text money;

		public UnityEngine.UI.Text weight;
		
		public UnityEngine.UI.Text distance;

		public UnityEngine.UI.Text damage;

		public SpriteFromBundleLoader animal;

		public SpriteFromBundleLoader bodyPart;
		
		public SpriteFromBundleLoader bodyPartFg;

		public UnityEngine.UI.Text sexLabel;

		public UnityEngine.UI.Image sexMale;

		public UnityEngine.UI.Image sexFemale;

		public UnityEngine.UI.Text shotTarget;

		public RectTransform[] stars;

		public RectTransform crown;

		public UnityEngine.UI.Button infoButton;

		/// <summary>
		/// Activates the first `stars` of three entries: 2 shows indices 0 and 1, 0 or less hides
		/// all, above 3 shows all; the array needs at least three elements.
		/// </summary>
		public void showStars(int stars) {
			for (int i = 0; i < 3; ++i) 
			{
				this.stars[i].gameObject.SetActive(i < stars);
			}
		}
	}
}
