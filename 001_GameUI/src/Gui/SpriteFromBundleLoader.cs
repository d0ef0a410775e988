using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Sets the sprite of the Image on its object from an asset bundle: from path, or from the
/// icon named assetName of a bundle-backed model object. A bundle not yet downloaded is asked
/// for and the sprite set when it arrives. When the asset is missing, m_fallback is tried, then
/// the path's placeholder, then the sprite the prefab gave the image.
/// </summary>
public class SpriteFromBundleLoader : MonoBehaviour
{
	/// <summary>
	/// The icon of a bundle that setting bundle shows.
	/// </summary>
	public string assetName = "MainIcon";

	private PathInAssetBundle m_path;
	private Model.CommonBundle m_bundle;
	private Sprite m_prefabSprite;
	private bool m_prefabSpriteKept;

	public Image image
	{
		get
		{
			return GetComponent<Image>();
		}
	}

	public PathInAssetBundle path
	{
		get
		{
			return m_path;
		}
		set
		{
			m_path = value;
			m_bundle = null;
			load();
		}
	}

	public Model.CommonBundle bundle
	{
		get
		{
			return m_bundle;
		}
		set
		{
			m_path = value == null ? null : new PathInAssetBundle
			{
				m_bundle = value.iconBundleName,
				m_asset = assetName,
				m_localPath = value.localPath,
				m_localPrefix = value.localExtraIconSubdir + "Icons/"
			};
			m_bundle = value;
			load();
		}
	}

	public Sprite sprite
	{
		get
		{
			return image.sprite;
		}
	}

	private void load()
	{
		if (!m_prefabSpriteKept)
		{
			m_prefabSprite = image.sprite;
			m_prefabSpriteKept = true;
		}
		load(m_path, m_path);
	}

	private void load(PathInAssetBundle requested, PathInAssetBundle current)
	{
		if (current == null || string.IsNullOrEmpty(current.m_asset))
		{
			showPlaceholder(requested);
			return;
		}

		string realPath;
		if (StartGame.Get.localGfx && !string.IsNullOrEmpty(current.m_localPath))
		{
			show(requested, current, Utils.ResourcesLoad<Sprite>(current.localResourcePath, true));
		}
		else if (!string.IsNullOrEmpty(current.m_bundle) && AssetsInResources.AssetsInResourcesManager.Get.xmlIdToLocalPathDict.TryGetValue(current.m_bundle, out realPath))
		{
			show(requested, current, Utils.ResourcesLoad<Sprite>(Utils.combinePath(realPath, current.m_asset), true));
		}
		else if (string.IsNullOrEmpty(current.m_bundle))
		{
			show(requested, current, null);
		}
		else
		{
			AssetBundle assetBundle = BundlesManager.Get.getAssetBundle(current.m_bundle);
			if (assetBundle != null)
			{
				show(requested, current, assetBundle.LoadAsset<Sprite>(current.m_asset));
			}
			else
			{
				showPlaceholder(requested);
				BundlesManager.Get.addBundleToDownload(current.m_bundle, delegate(AssetBundle downloaded)
				{
					// Dropped when the loader is gone or was given another path meanwhile.
					if (this != null && m_path == requested)
					{
						show(requested, current, downloaded != null ? downloaded.LoadAsset<Sprite>(current.m_asset) : null);
					}
				}, BundlesManager.EDownloadPriority.HIGH);
			}
		}
	}

	private void show(PathInAssetBundle requested, PathInAssetBundle current, Sprite loaded)
	{
		if (loaded != null)
		{
			image.sprite = loaded;
		}
		else if (current.m_fallback != null)
		{
			load(requested, current.m_fallback);
		}
		else
		{
			showPlaceholder(current);
		}
	}

	private void showPlaceholder(PathInAssetBundle missing)
	{
		Sprite placeholder = null;
		if (missing != null && missing.placeholderResourcePath != null)
		{
			placeholder = Utils.ResourcesLoad<Sprite>(missing.placeholderResourcePath, true);
		}
		image.sprite = placeholder != null ? placeholder : m_prefabSprite;
	}
}
