using System.Collections.Generic;
using UnityEngine;
using Model;

/// <summary>
/// Gets the bundles a screen needs (a location, its animals, the weapon...): each added bundle is
/// downloaded through BundlesManager and, when asked, loaded into its object. State is FINISHED
/// once all are there, ERROR when a download failed; Progress is (bundles there, bundles added).
/// </summary>
public class AssetDownloader
{
	private List<CommonBundle> m_bundles = new List<CommonBundle>();
	private List<bool> m_load = new List<bool>();
	private BundleDownloader.EState m_state = BundleDownloader.EState.WAITING;

	/// <summary>
	/// load: loads the bundle into its object (its Template); else only downloads it.
	/// </summary>
	public void Add(CommonBundle bundle, bool load = true)
	{
		if (bundle == null || m_bundles.Contains(bundle))
		{
			return;
		}
		m_bundles.Add(bundle);
		m_load.Add(load);
		if (load)
		{
			bundle.load(null);
		}
		else if (!isThere(bundle, false))
		{
			BundlesManager.Get.addBundleToDownload(bundle.bundleName, null, BundlesManager.EDownloadPriority.HIGH);
		}
		m_state = BundleDownloader.EState.DOWNLOADING;
	}

	public BundleDownloader.EState State
	{
		get { return m_state; }
	}

	public Vector2 Progress
	{
		get
		{
			int done = 0;
			for (int i = 0; i < m_bundles.Count; i++)
			{
				if (isThere(m_bundles[i], m_load[i]))
				{
					done++;
				}
			}
			return new Vector2(done, m_bundles.Count);
		}
	}

	public void Update()
	{
		bool all = true;
		for (int i = 0; i < m_bundles.Count; i++)
		{
			if (BundlesManager.Get.hasFailed(m_bundles[i].bundleName))
			{
				m_state = BundleDownloader.EState.ERROR;
				return;
			}
			all &= isThere(m_bundles[i], m_load[i]);
		}
		m_state = all ? BundleDownloader.EState.FINISHED : BundleDownloader.EState.DOWNLOADING;
	}

	/// <summary>
	/// Unloads the loaded bundles that were not added here, to free their memory.
	/// </summary>
	public void unloadUnused()
	{
		foreach (CommonBundle bundle in CommonBundle.instances)
		{
			if (bundle.loaded == BundleLoaded.FINISHED && !m_bundles.Contains(bundle))
			{
				bundle.unload();
			}
		}
	}

	private static bool isThere(CommonBundle bundle, bool load)
	{
		if (load)
		{
			return bundle.loaded == BundleLoaded.FINISHED;
		}
		return string.IsNullOrEmpty(bundle.bundleName)
			|| AssetsInResources.AssetsInResourcesManager.Get.isLocal(bundle.bundleName)
			|| BundlesManager.Get.getAssetBundle(bundle.bundleName) != null;
	}
}
