/*
 * Forms the base for every request the messenger sends: a subclass supplies its URL, its fields
 * and its two result handlers, and getWWW turns those into a Unity WWW request sent as a GET with
 * a query string or as a form POST.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace LHNetwork
{
	public abstract class HttpQuery
	{
		public float startTime;

		private string m_url;

		/// <summary>
		/// Looks the URL up in the startup info received from the social API, so this constructor
		/// needs that info to be loaded already.
		/// </summary>
		public HttpQuery(UrlType urlType)
		{
			this.m_url = SocialConnection.SocialApi.Instance.startupInfo.urls[urlType];
		}

		public HttpQuery(string a_url)
		{
			this.m_url = a_url;
		}

		/// <summary>
		/// Leaves the URL null, so a subclass using it must override getWWW or otherwise avoid url.
		/// </summary>
		public HttpQuery()
		{
		}

		public string url
		{
			get
			{
				return this.m_url;
			}
		}

		public virtual bool httpGet()
		{
			return true;
		}

		/// <summary>
		/// httpGet chooses the method; the default is GET.
		/// </summary>
		public virtual WWW getWWW()
		{
			
			
			if (httpGet())
			{				
				string text = url;
				if (httpGet())
				{
					Dictionary<string, string> fields = getFields();
					if (fields.Count > 0)
					{
						// Example: fields timestamp=1200 and version=3 give
						// url?timestamp=1200&version=3; with no fields the bare URL is requested.
						text = text + "?" + string.Join("&", (from x in fields
						                                      select WWW.EscapeURL(x.Key) + "=" + WWW.EscapeURL(x.Value)).ToArray<string>());
					}
				}
				Log.Info("Downloading using http GET from " + text, Log.ECategory.DEFAULT);
				return new WWW(text);
			}
			
			// For POST the fields go into a form body, and the URL is used as given.
			WWWForm form = new WWWForm();
			foreach (KeyValuePair<string, string> field in getFields())
			{
				form.AddField(field.Key, field.Value);
			}
			return new WWW(this.url, form);
		}

		public abstract Dictionary<string, string> getFields();

		public abstract void handleOK(WWW www);

		public abstract void handleError(WWW www);
	}
}
