// The engine's stand-in: WWW over real HTTP (System.Net.Http), WWWForm, AssetBundle (answers blank placeholders), Caching.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class WWWForm
	{
		readonly List<(string name, byte[] data, string fileName, string mime)> m_Fields = new List<(string, byte[], string, string)>();
		bool m_Multipart;
		readonly string m_Boundary = "----form" + Guid.NewGuid().ToString("N");
		public void AddField(string fieldName, string value) { AddField(fieldName, value, Encoding.UTF8); }
		public void AddField(string fieldName, string value, Encoding e) { m_Fields.Add((fieldName, e.GetBytes(value ?? ""), null, null)); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null)
		{
			m_Multipart = true;
			m_Fields.Add((fieldName, contents, fileName ?? fieldName + ".dat", mimeType ?? "application/octet-stream"));
		}
		public Dictionary<string, string> headers
		{
			get { return new Dictionary<string, string> { { "Content-Type", m_Multipart ? "multipart/form-data; boundary=\"" + m_Boundary + "\"" : "application/x-www-form-urlencoded" } }; }
		}
		public byte[] data
		{
			get
			{
				if (!m_Multipart)
					return Encoding.ASCII.GetBytes(string.Join("&", m_Fields.Select(f => WWW.EscapeURL(f.name) + "=" + WWW.EscapeURL(Encoding.UTF8.GetString(f.data)))));
				var ms = new MemoryStream();
				void W(string s) { var b = Encoding.UTF8.GetBytes(s); ms.Write(b, 0, b.Length); }
				foreach (var f in m_Fields)
				{
					W("--" + m_Boundary + "\r\nContent-Disposition: form-data; name=\"" + f.name + "\"" + (f.fileName != null ? "; filename=\"" + f.fileName + "\"" : "") + "\r\n");
					W("Content-Type: " + (f.mime ?? "text/plain; charset=utf-8") + "\r\n\r\n");
					ms.Write(f.data, 0, f.data.Length);
					W("\r\n");
				}
				W("--" + m_Boundary + "--\r\n");
				return ms.ToArray();
			}
		}
	}

	// A download started at construction; a coroutine may yield it until it is done.
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();
		readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
		readonly Task m_Task;
		volatile bool m_Done;
		byte[] m_Bytes = new byte[0];
		string m_Error;
		long m_Received, m_Length = -1;
		Dictionary<string, string> m_ResponseHeaders = new Dictionary<string, string>();

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
		public WWW(string url, byte[] postData) : this(url, postData, null) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			m_Task = Task.Run(() => Fetch(url, postData, headers));
		}
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc = 0) { return new WWW(url); }
		public static WWW LoadFromCacheOrDownload(string url, Hash128 hash, uint crc = 0) { return new WWW(url); }

		async Task Fetch(string url, byte[] postData, Dictionary<string, string> headers)
		{
			try
			{
				var uri = new Uri(url);
				if (uri.IsFile) { m_Bytes = File.ReadAllBytes(uri.LocalPath); m_Received = m_Length = m_Bytes.Length; return; }
				var req = new HttpRequestMessage(postData != null ? HttpMethod.Post : HttpMethod.Get, uri);
				string contentType = "application/x-www-form-urlencoded";
				if (headers != null)
					foreach (var h in headers)
					{
						if (h.Key.Equals("Content-Type", StringComparison.OrdinalIgnoreCase)) contentType = h.Value;
						else req.Headers.TryAddWithoutValidation(h.Key, h.Value);
					}
				if (postData != null)
				{
					req.Content = new ByteArrayContent(postData);
					req.Content.Headers.TryAddWithoutValidation("Content-Type", contentType);
				}
				using (var resp = await s_Client.SendAsync(req, HttpCompletionOption.ResponseHeadersRead, m_Cancel.Token))
				{
					var hs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "STATUS", "HTTP/" + resp.Version + " " + (int)resp.StatusCode + " " + resp.ReasonPhrase } };
					foreach (var h in resp.Headers.Concat(resp.Content.Headers)) hs[h.Key.ToUpperInvariant()] = string.Join(", ", h.Value);
					m_ResponseHeaders = hs;
					m_Length = resp.Content.Headers.ContentLength ?? -1;
					var ms = new MemoryStream();
					using (var s = await resp.Content.ReadAsStreamAsync())
					{
						var buf = new byte[16384]; int n;
						while ((n = await s.ReadAsync(buf, 0, buf.Length, m_Cancel.Token)) > 0) { ms.Write(buf, 0, n); m_Received += n; }
					}
					m_Bytes = ms.ToArray();
					if (!resp.IsSuccessStatusCode) m_Error = (int)resp.StatusCode + " " + resp.ReasonPhrase;
				}
			}
			catch (Exception e) { m_Error = e is OperationCanceledException ? "Aborted" : (e.InnerException ?? e).Message; }
			finally { m_Done = true; }
		}

		public string url { get; private set; }
		public bool isDone { get { return m_Done; } }
		public override bool keepWaiting { get { return !m_Done; } }
		public float progress { get { return m_Done ? 1f : m_Length > 0 ? (float)m_Received / m_Length * 0.99f : 0f; } }
		public float uploadProgress { get { return m_Done ? 1f : 0f; } }
		public int bytesDownloaded { get { return (int)m_Received; } }
		public string error { get { return m_Done ? m_Error : null; } }
		public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }
		public int size { get { return bytes.Length; } }
		public string text { get { return m_Done ? Encoding.UTF8.GetString(m_Bytes) : ""; } }
		public Dictionary<string, string> responseHeaders { get { return m_Done ? m_ResponseHeaders : new Dictionary<string, string>(); } }
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		public Texture2D textureNonReadable { get { return texture; } }
		public void LoadImageIntoTexture(Texture2D tex) { tex.LoadImage(bytes); }
		public AudioClip audioClip { get { return AudioClip.Create(url, 0, 1, 44100, false); } }
		public AudioClip GetAudioClip(bool threeD = false, bool stream = false) { return audioClip; }
		public AssetBundle assetBundle { get { return m_Done && m_Error == null && m_Bytes.Length > 0 ? AssetBundle.FromBytes(Path.GetFileNameWithoutExtension(new Uri(url).LocalPath), m_Bytes) : null; } }
		public ThreadPriority threadPriority { get; set; }
		public void Dispose() { if (!m_Done) m_Cancel.Cancel(); }

		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
		public static string EscapeURL(string s, Encoding e) { return WebUtility.UrlEncode(s); }
		public static string UnEscapeURL(string s) { return WebUtility.UrlDecode(s); }
		public static string UnEscapeURL(string s, Encoding e) { return WebUtility.UrlDecode(s); }
	}

	public struct Hash128
	{
		public string m_Text;
		public static Hash128 Parse(string text) { return new Hash128 { m_Text = text }; }
		public override string ToString() { return m_Text; }
	}

	public class AssetBundleRequest : AsyncOperation
	{
		internal Object m_Asset;
		public Object asset { get { return m_Asset; } }
		public Object[] allAssets { get { return m_Asset != null ? new[] { m_Asset } : new Object[0]; } }
	}
	public class AssetBundleCreateRequest : AsyncOperation { public AssetBundle assetBundle { get; internal set; } }

	// The bundle's bytes are kept but not read (the engine's format is not known here): each asset asked of it is a blank placeholder.
	public sealed class AssetBundle : Object
	{
		byte[] m_Bytes;
		readonly Dictionary<(string, Type), Object> m_Loaded = new Dictionary<(string, Type), Object>();
		static readonly List<AssetBundle> s_Loaded = new List<AssetBundle>();
		internal static AssetBundle FromBytes(string name, byte[] bytes) { var b = new AssetBundle { name = name, m_Bytes = bytes }; s_Loaded.Add(b); return b; }
		public static AssetBundle LoadFromMemory(byte[] binary, uint crc = 0) { return binary == null || binary.Length == 0 ? null : FromBytes("memory", binary); }
		public static AssetBundleCreateRequest LoadFromMemoryAsync(byte[] binary, uint crc = 0) { return new AssetBundleCreateRequest { assetBundle = LoadFromMemory(binary, crc) }; }
		public static AssetBundle LoadFromFile(string path, uint crc = 0, ulong offset = 0) { return File.Exists(path) ? FromBytes(Path.GetFileNameWithoutExtension(path), File.ReadAllBytes(path)) : null; }
		public static AssetBundleCreateRequest LoadFromFileAsync(string path, uint crc = 0, ulong offset = 0) { return new AssetBundleCreateRequest { assetBundle = LoadFromFile(path, crc, offset) }; }
		public static AssetBundle[] GetAllLoadedAssetBundles() { return s_Loaded.ToArray(); }
		public static void UnloadAllAssetBundles(bool unloadAllObjects) { foreach (var b in s_Loaded.ToArray()) b.Unload(unloadAllObjects); }
		public Object mainAsset { get { return LoadAsset(name); } }
		public bool isStreamedSceneAssetBundle { get { return false; } }
		public bool Contains(string name) { return true; }
		public string[] GetAllAssetNames() { return m_Loaded.Keys.Select(k => k.Item1).Distinct().ToArray(); }
		public string[] GetAllScenePaths() { return new string[0]; }
		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
		public Object LoadAsset(string name, Type type)
		{
			var key = (name, type);
			if (m_Loaded.TryGetValue(key, out var o) && o) return o;
			return m_Loaded[key] = Placeholders.Make(type, Path.GetFileNameWithoutExtension(name ?? ""));
		}
		[Obsolete] public Object Load(string name) { return LoadAsset(name); }
		[Obsolete] public Object Load(string name, Type type) { return LoadAsset(name, type); }
		public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }
		public AssetBundleRequest LoadAssetAsync<T>(string name) { return LoadAssetAsync(name, typeof(T)); }
		public AssetBundleRequest LoadAssetAsync(string name, Type type) { return new AssetBundleRequest { m_Asset = LoadAsset(name, type) }; }
		public Object[] LoadAllAssets() { return m_Loaded.Values.ToArray(); }
		public T[] LoadAllAssets<T>() where T : Object { return m_Loaded.Values.OfType<T>().ToArray(); }
		public Object[] LoadAllAssets(Type type) { return m_Loaded.Values.Where(type.IsInstanceOfType).ToArray(); }
		public void Unload(bool unloadAllLoadedObjects)
		{
			if (unloadAllLoadedObjects) foreach (var o in m_Loaded.Values) DestroyImmediate(o);
			m_Loaded.Clear(); m_Bytes = null; s_Loaded.Remove(this);
			DestroyImmediate(this);
		}
	}

	// Nothing is cached here: every bundle is downloaded again.
	public static class Caching
	{
		public static bool enabled { get; set; } = true;
		public static bool ready { get { return true; } }
		public static long maximumAvailableDiskSpace { get; set; } = long.MaxValue;
		public static long spaceOccupied { get { return 0; } }
		public static bool IsVersionCached(string url, int version) { return false; }
		public static bool IsVersionCached(string url, Hash128 hash) { return false; }
		public static bool CleanCache() { return true; }
		public static bool ClearCache() { return true; }
	}
}
