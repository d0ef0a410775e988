using UnityEngine;
using Model;

namespace AssetsInResources
{
	public static class AssetsLoader
	{
		public static bool isLocalAssetBundle(PathInAssetBundle path)
		{
			// A bundle is local when its name is a key in the local path table.
			return AssetsInResourcesManager.Get.xmlIdToLocalPathDict.ContainsKey(path.m_bundle);
		}

		/// <summary>
		/// Loads an asset of a bundle from where it is now: in a game with local graphics from
		/// Resources (m_localPath itself, else its localResourcePath, else m_localPrefix + m_asset
		/// in m_localPath's folder); for a bundle shipped in Resources from its folder there; else
		/// from the bundle if BundlesManager has loaded it. Failing those, from m_fallback, then
		/// the placeholder from Resources, else null.
		/// </summary>
		public static T load<T>(PathInAssetBundle path) where T : Object
		{
			T asset = null;
			string assetName = withoutExtension(path.m_asset);
			string realPath;
			if (StartGame.Get.localGfx)
			{
				if (!string.IsNullOrEmpty(path.m_localPath))
				{
					asset = Utils.ResourcesLoad<T>(withoutExtension(path.m_localPath), true);
					if (asset == null)
					{
						asset = Utils.ResourcesLoad<T>(withoutExtension(path.localResourcePath), true);
					}
					if (asset == null)
					{
						string folder = path.m_localPath.Contains("/") ? path.m_localPath.Substring(0, path.m_localPath.LastIndexOf('/')) : string.Empty;
						asset = Utils.ResourcesLoad<T>(Utils.combinePath(folder, Utils.combinePath(path.m_localPrefix, assetName)), true);
					}
				}
			}
			else if (!string.IsNullOrEmpty(path.m_bundle) && AssetsInResourcesManager.Get.xmlIdToLocalPathDict.TryGetValue(path.m_bundle, out realPath))
			{
				asset = Utils.ResourcesLoad<T>(Utils.combinePath(realPath, Utils.combinePath(path.m_localPrefix, assetName)), true);
				if (asset == null)
				{
					asset = Utils.ResourcesLoad<T>(Utils.combinePath(realPath, assetName), true);
				}
			}
			else if (!string.IsNullOrEmpty(path.m_bundle))
			{
				AssetBundle bundle = BundlesManager.Get.getAssetBundle(path.m_bundle);
				if (bundle != null)
				{
					asset = bundle.Load<T>(path.m_asset, true);
				}
			}

			if (asset == null && path.m_fallback != null)
			{
				asset = load<T>(path.m_fallback);
			}
			if (asset == null && path.placeholderResourcePath != null)
			{
				asset = Utils.ResourcesLoad<T>(withoutExtension(path.placeholderResourcePath), true);
			}
			return asset;
		}

		/// <summary>
		/// Resources paths carry no extension: "Gfx/a/b.png" gives "Gfx/a/b".
		/// </summary>
		private static string withoutExtension(string path)
		{
			if (string.IsNullOrEmpty(path))
			{
				return path;
			}
			int dot = path.LastIndexOf('.');
			return dot > path.LastIndexOf('/') ? path.Substring(0, dot) : path;
		}
	}
}
