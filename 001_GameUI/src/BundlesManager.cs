using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the downloaded asset bundles by name and downloads the asked ones, at most
/// MAX_PARALLEL at a time, higher priority first, then in the order asked. StartGame calls update
/// every frame; each bundle's callbacks are called once it is loaded.
/// </summary>
public class BundlesManager
{
	public enum EDownloadPriority
	{
		LOW,
		NORMAL,
		HIGH
	}

	public delegate void OnDownload(AssetBundle bundle);

	/// <summary>
	/// One bundle's download as the debug view shows it; sizes in bytes, total 0 while unknown.
	/// </summary>
	public class DownloadInfo
	{
		public string name;
		public string state;
		public float downloaded;
		public float total;
	}

	private class Request
	{
		public string name;
		public EDownloadPriority priority;
		public OnDownload callbacks;
		public BundleDownloader downloader;
	}

	private const int MAX_PARALLEL = 2;

	private static BundlesManager m_instance;

	private Dictionary<string, AssetBundle> m_bundles = new Dictionary<string, AssetBundle>();
	private Dictionary<string, int> m_sizes = new Dictionary<string, int>();
	private HashSet<string> m_failed = new HashSet<string>();
	private List<Request> m_waiting = new List<Request>();
	private List<Request> m_downloading = new List<Request>();

	public static BundlesManager Get
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = new BundlesManager();
			}
			return m_instance;
		}
	}

	/// <summary>
	/// The bundle if it is loaded, else null.
	/// </summary>
	public AssetBundle getAssetBundle(string name)
	{
		AssetBundle bundle;
		m_bundles.TryGetValue(name, out bundle);
		return bundle;
	}

	/// <summary>
	/// True when the bundle's download failed.
	/// </summary>
	public bool hasFailed(string name)
	{
		return m_failed.Contains(name);
	}

	/// <summary>
	/// A loaded bundle is handed to the callback at once; a bundle already asked for only gets
	/// the callback added (and the higher of the two priorities).
	/// </summary>
	public void addBundleToDownload(string name, OnDownload onDownload, EDownloadPriority priority)
	{
		AssetBundle bundle = getAssetBundle(name);
		if (bundle != null)
		{
			if (onDownload != null)
			{
				onDownload(bundle);
			}
			return;
		}

		Request request = find(m_downloading, name) ?? find(m_waiting, name);
		if (request == null)
		{
			request = new Request { name = name, priority = priority };
			m_waiting.Add(request);
		}
		else if (priority > request.priority)
		{
			request.priority = priority;
		}
		request.callbacks += onDownload;
	}

	public void update()
	{
		for (int i = 0; i < m_downloading.Count; i++)
		{
			Request request = m_downloading[i];
			request.downloader.update();
			if (request.downloader.State == BundleDownloader.EState.DOWNLOADING)
			{
				continue;
			}

			m_downloading.RemoveAt(i--);
			if (request.downloader.State == BundleDownloader.EState.FINISHED)
			{
				m_bundles[request.name] = request.downloader.assetBundle;
				m_sizes[request.name] = request.downloader.bytesDownloaded;
				if (request.callbacks != null)
				{
					request.callbacks(request.downloader.assetBundle);
				}
			}
			else
			{
				m_failed.Add(request.name);
				StartGame.crash(StartGame.CrashType.ASSET_DOWNLOADER_FAILED, "Cannot download bundle " + request.name + ": " + request.downloader.error, false);
			}
		}

		while (m_downloading.Count < MAX_PARALLEL && m_waiting.Count > 0)
		{
			Request next = m_waiting[0];
			foreach (Request request in m_waiting)
			{
				if (request.priority > next.priority)
				{
					next = request;
				}
			}
			m_waiting.Remove(next);
			next.downloader = new BundleDownloader(next.name);
			next.downloader.start();
			m_downloading.Add(next);
		}
	}

	/// <summary>
	/// Fills infos with the loaded, downloading and waiting bundles.
	/// </summary>
	public void getInfo(List<DownloadInfo> infos)
	{
		infos.Clear();
		foreach (var pair in m_sizes)
		{
			infos.Add(new DownloadInfo { name = pair.Key, state = "loaded", downloaded = pair.Value, total = pair.Value });
		}
		foreach (Request request in m_downloading)
		{
			float downloaded = request.downloader.bytesDownloaded;
			float progress = request.downloader.progress;
			infos.Add(new DownloadInfo { name = request.name, state = "downloading", downloaded = downloaded, total = progress > 0f ? downloaded / progress : 0f });
		}
		foreach (Request request in m_waiting)
		{
			infos.Add(new DownloadInfo { name = request.name, state = "waiting", downloaded = 0f, total = 0f });
		}
	}

	private static Request find(List<Request> requests, string name)
	{
		foreach (Request request in requests)
		{
			if (request.name == name)
			{
				return request;
			}
		}
		return null;
	}
}
