using UnityEngine;
using Model;
using Common;

namespace AssetsInResources
{
	public static class AssetsLoader
	{
		public static bool isLocalAssetBundle(PathInAssetBundle path)
		{
			// A bundle is local when its name is a key in the local path table.
			return AssetsInResourcesManager.Get.xmlIdToLocalPathDict.ContainsKey(path.m_bundle);
		}
	}
}
