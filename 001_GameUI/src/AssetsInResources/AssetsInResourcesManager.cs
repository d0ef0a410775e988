using System.Collections.Generic;
using UnityEngine;

namespace AssetsInResources
{
	/// <summary>
	/// The asset bundles shipped inside the application's Resources instead of downloaded: bundle
	/// xml id to the Resources folder holding its assets. The list is the Resources text asset
	/// LIST_PATH, one "bundleXmlId resourcesPath" pair a line; without it no bundle is local.
	/// </summary>
	public class AssetsInResourcesManager
	{
		public const string LIST_PATH = "AssetsInResources/list";

		private static AssetsInResourcesManager m_instance;

		private Dictionary<string, string> m_xmlIdToLocalPath = new Dictionary<string, string>();

		public static AssetsInResourcesManager Get
		{
			get
			{
				if (m_instance == null)
				{
					prepare();
				}
				return m_instance;
			}
		}

		/// <summary>
		/// (Re)reads the list; the start of the game calls it before any bundle is asked for.
		/// </summary>
		public static void prepare()
		{
			m_instance = new AssetsInResourcesManager();
			TextAsset list = Utils.ResourcesLoad<TextAsset>(LIST_PATH, true);
			if (list == null || string.IsNullOrEmpty(list.text))
			{
				return;
			}
			foreach (string line in list.text.Split('\n'))
			{
				string[] parts = line.Trim().Split(new char[] { ' ', '\t' }, System.StringSplitOptions.RemoveEmptyEntries);
				if (parts.Length == 2)
				{
					m_instance.m_xmlIdToLocalPath[parts[0]] = parts[1];
				}
			}
		}

		public Dictionary<string, string> xmlIdToLocalPathDict
		{
			get { return m_xmlIdToLocalPath; }
		}

		/// <summary>
		/// True for a bundle of the list, and for every bundle in a game with local graphics (no
		/// server to download from).
		/// </summary>
		public bool isLocal(string bundleXmlId)
		{
			if (StartGame.Get != null && StartGame.Get.localGfx)
			{
				return true;
			}
			return !string.IsNullOrEmpty(bundleXmlId) && m_xmlIdToLocalPath.ContainsKey(bundleXmlId);
		}
	}
}
