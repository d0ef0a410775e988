using UnityEngine;

/// <summary>
/// Downloads one asset bundle from the static root of the server (its android folder), from the
/// engine's cache when useCache is on. BundlesManager starts one and calls update every frame.
/// </summary>
public class BundleDownloader
{
	public enum EState
	{
		WAITING,
		DOWNLOADING,
		FINISHED,
		ERROR
	}

	/// <summary>
	/// Set from the start-up parameters; off downloads every bundle anew.
	/// </summary>
	public static bool useCache = true;

	private string m_bundleName;
	private WWW m_www;
	private EState m_state = EState.WAITING;
	private AssetBundle m_assetBundle;
	private string m_error;
	private int m_bytes;

	public BundleDownloader(string bundleName)
	{
		m_bundleName = bundleName;
	}

	/// <summary>
	/// The address of a bundle: "{staticRoot}android/{bundleName}.unity3d".
	/// </summary>
	public static string createUrlToFile(string bundleName)
	{
		return SocialConnection.SocialApi.Instance.startupInfo.staticRoot + "android/" + bundleName + ".unity3d";
	}

	public string bundleName { get { return m_bundleName; } }
	public EState State { get { return m_state; } }
	public AssetBundle assetBundle { get { return m_assetBundle; } }
	public string error { get { return m_error; } }

	public int bytesDownloaded
	{
		get { return m_www != null ? m_www.bytesDownloaded : m_bytes; }
	}

	public float progress
	{
		get
		{
			if (m_state == EState.FINISHED)
			{
				return 1f;
			}
			return m_www != null ? m_www.progress : 0f;
		}
	}

	public void start()
	{
		string url = createUrlToFile(m_bundleName);
		BundleInfo info;
		if (useCache && BundleInfo.allInfos.TryGetValue("android/" + m_bundleName, out info))
		{
			m_www = WWW.LoadFromCacheOrDownload(url, info.versionNumber);
		}
		else
		{
			m_www = new WWW(url);
		}
		m_state = EState.DOWNLOADING;
	}

	public void update()
	{
		if (m_state != EState.DOWNLOADING || !m_www.isDone)
		{
			return;
		}

		if (string.IsNullOrEmpty(m_www.error))
		{
			m_assetBundle = m_www.assetBundle;
		}
		m_error = m_assetBundle != null ? null : (string.IsNullOrEmpty(m_www.error) ? "not an asset bundle" : m_www.error);
		m_state = m_assetBundle != null ? EState.FINISHED : EState.ERROR;
		m_bytes = m_www.bytesDownloaded;
		m_www.Dispose();
		m_www = null;
	}
}
