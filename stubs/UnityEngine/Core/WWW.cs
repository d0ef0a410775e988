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
	// Fields sent url-encoded, as a browser form.
	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> m_Fields = new List<KeyValuePair<string, string>>();
		public void AddField(string fieldName, string value) { m_Fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		public Dictionary<string, string> headers { get { return new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } }; } }
		public byte[] data { get { return Encoding.ASCII.GetBytes(string.Join("&", m_Fields.Select(f => WWW.EscapeURL(f.Key) + "=" + WWW.EscapeURL(f.Value)))); } }
	}

	// A download started at construction (GET, or POST when there is data); a coroutine may yield it until it is done.
	public class WWW : CustomYieldInstruction, IDisposable
	{
		static readonly HttpClient s_Client = new HttpClient();
		readonly CancellationTokenSource m_Cancel = new CancellationTokenSource();
		volatile bool m_Done;
		byte[] m_Bytes = new byte[0];
		string m_Error;
		long m_Received, m_Length = -1;

		public WWW(string url) : this(url, null, null) { }
		public WWW(string url, WWWForm form) : this(url, form.data, form.headers) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers)
		{
			this.url = url;
			Task.Run(() => Fetch(url, postData, headers));
		}
		// Nothing is cached here (see Caching): the bundle is downloaded again.
		public static WWW LoadFromCacheOrDownload(string url, int version, uint crc = 0) { return new WWW(url); }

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
		public int bytesDownloaded { get { return (int)m_Received; } }
		public string error { get { return m_Done ? m_Error : null; } }
		public byte[] bytes { get { return m_Done ? m_Bytes : new byte[0]; } }
		public string text { get { return m_Done ? Encoding.UTF8.GetString(m_Bytes) : ""; } }
		public Texture2D texture { get { var t = new Texture2D(2, 2); t.LoadImage(bytes); return t; } }
		public AssetBundle assetBundle { get { return m_Done && m_Error == null ? new AssetBundle { name = Path.GetFileNameWithoutExtension(new Uri(url).LocalPath) } : null; } }
		public void Dispose() { if (!m_Done) m_Cancel.Cancel(); }
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}

	// The engine's bundle format is not read here: each asset asked of a bundle is a blank placeholder of the asked type.
	public sealed class AssetBundle : Object
	{
		readonly Dictionary<(string, Type), Object> m_Loaded = new Dictionary<(string, Type), Object>();
		internal AssetBundle() { }
		public bool Contains(string name) { return true; }
		public string[] GetAllAssetNames() { return m_Loaded.Keys.Select(k => k.Item1).Distinct().ToArray(); }
		public Object LoadAsset(string name) { return LoadAsset(name, typeof(Object)); }
		public T LoadAsset<T>(string name) where T : Object { return (T)LoadAsset(name, typeof(T)); }
		public Object LoadAsset(string name, Type type)
		{
			var key = (name, type);
			if (m_Loaded.TryGetValue(key, out var o) && o) return o;
			return m_Loaded[key] = Placeholders.Make(type, Path.GetFileName(name ?? ""));
		}
	}

	// Nothing is cached here: every bundle is downloaded again.
	public static class Caching
	{
		public static bool IsVersionCached(string url, int version) { return false; }
	}
}
