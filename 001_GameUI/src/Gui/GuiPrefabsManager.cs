using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;


namespace Gui
{
	/// <summary> Dynamicaly loads GUI prefabs. Stores loaded prefabs in class instance. </summary>
	public class GuiPrefabsManager
	{
		/// <summary> Key is path of resource, value is loaded GUI prefab.</summary>
		private Dictionary<string, GameObject> m_prefabs = new Dictionary<string, GameObject>();
		private Dictionary<PathInAssetBundle, GameObject> m_prefabsFromBundles = new Dictionary<PathInAssetBundle, GameObject>();

		/// <param name="resourcePrefabPath"> Path to prefab string. Same as in Utils.ResourcesLoad function. </param>
		public UnityEngine.GameObject loadGuiPrefab(string resourcePrefabPath)
		{
			GameObject prefab;
			// Failed loads are not stored, so a missing path is retried on every call and returns
			// null.
			if (!m_prefabs.TryGetValue(resourcePrefabPath, out prefab))
			{
				// Couldn't find prefab, load one and store in database.
				prefab = Utils.ResourcesLoad<GameObject>(resourcePrefabPath);
				if (prefab != null)
				{
					m_prefabs.Add(resourcePrefabPath, prefab);
				}
			}
			return prefab;
		}

		/// <summary>
		/// Bundle prefabs are not cached here; each call goes to AssetsLoader.
		/// </summary>
		public UnityEngine.GameObject loadGuiPrefabFromBundle(PathInAssetBundle prefabPath)
		{
			var prefab = AssetsInResources.AssetsLoader.load<GameObject>(prefabPath);
			return prefab;
		}

		/// <summary> Instantiates GUI prefab. If will load prefab if wasn't loaded before. </summary>
		public GameObject instantiateGuiFromResources(string resourcePrefabPath, Transform parentTransform = null, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN)
		{
			// prefab is null when loading failed and is passed on as is.
			var prefab = loadGuiPrefab(resourcePrefabPath);
			return GuiUtils.instantiateGuiFromTemplate(prefab, parentTransform, sortLayer);
		}

		public GameObject instantiateGuiFromBundle(PathInAssetBundle prefabPath, Transform parentTransform = null, GuiUtils.SortLayer sortLayer = GuiUtils.SortLayer.MAIN)
		{
			var prefab = loadGuiPrefabFromBundle(prefabPath);
			return GuiUtils.instantiateGuiFromTemplate(prefab, parentTransform, sortLayer);
		}
	}
}
