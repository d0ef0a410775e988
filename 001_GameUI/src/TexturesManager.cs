using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out textures of asset bundles. A request holds its texture until it is removed; its
/// callbacks are called once, from update, as soon as the texture can be loaded (its bundle is
/// asked of BundlesManager when needed), or with null when the bundle holds no such texture.
/// </summary>
public class TexturesManager
{
	public delegate void OnAssetDownload(Texture2D texture);

	private class Request
	{
		public PathInAssetBundle path;
		public OnAssetDownload callbacks;
		public Texture2D texture;
		public bool delivered;
		public bool bundleAsked;
	}

	private static TexturesManager m_instance;

	private Dictionary<string, Request> m_requests = new Dictionary<string, Request>();

	public static TexturesManager Get
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = new TexturesManager();
			}
			return m_instance;
		}
	}

	/// <summary>
	/// The texture if it can be loaded now, else null.
	/// </summary>
	public Texture2D getTexture(PathInAssetBundle path)
	{
		return AssetsInResources.AssetsLoader.load<Texture2D>(path);
	}

	public void addTextureRequest(PathInAssetBundle path, OnAssetDownload onDownload)
	{
		string key = keyOf(path);
		Request request;
		if (!m_requests.TryGetValue(key, out request))
		{
			request = new Request { path = path };
			m_requests.Add(key, request);
		}
		if (request.delivered)
		{
			// Delivered already: the new callback gets the texture on the next update.
			request.delivered = false;
			request.callbacks = null;
		}
		request.callbacks += onDownload;
	}

	/// <summary>
	/// Removes the callback (the same method that was added); the last one removed drops the
	/// request and its hold on the texture.
	/// </summary>
	public void removeTextureRequest(PathInAssetBundle path, OnAssetDownload onDownload)
	{
		string key = keyOf(path);
		Request request;
		if (m_requests.TryGetValue(key, out request))
		{
			request.callbacks -= onDownload;
			if (request.callbacks == null)
			{
				m_requests.Remove(key);
			}
		}
	}

	public void update()
	{
		List<Request> ready = new List<Request>();
		foreach (Request request in m_requests.Values)
		{
			if (request.delivered)
			{
				continue;
			}
			request.texture = getTexture(request.path);
			bool bundleMissing = request.texture == null
				&& !string.IsNullOrEmpty(request.path.m_bundle)
				&& !AssetsInResources.AssetsInResourcesManager.Get.isLocal(request.path.m_bundle)
				&& BundlesManager.Get.getAssetBundle(request.path.m_bundle) == null;
			if (!bundleMissing)
			{
				ready.Add(request);
			}
			else if (!request.bundleAsked)
			{
				request.bundleAsked = true;
				BundlesManager.Get.addBundleToDownload(request.path.m_bundle, null, BundlesManager.EDownloadPriority.NORMAL);
			}
		}

		// Called after the loop, as a callback may add or remove requests.
		foreach (Request request in ready)
		{
			request.delivered = true;
			if (request.callbacks != null)
			{
				request.callbacks(request.texture);
			}
		}
	}

	private static string keyOf(PathInAssetBundle path)
	{
		return path.m_bundle + "|" + path.m_asset + "|" + path.m_localPath + "|" + path.m_localPrefix + "|" + path.m_placeholder;
	}
}
