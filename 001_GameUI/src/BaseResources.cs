/*
 * Builds a lookup of a Unity asset bundle's contents, keyed by the lowercase asset path without
 * its extension. Each key maps to every full lowercase asset name that shares that path. If the
 * bundle is null, m_allNames stays null and the dictionary stays empty.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.IO;

public class BaseResources
{
	public const string BUNDLE_NAME = "base.resources";

	private AssetBundle m_bundle;

	private string[] m_allNames = null;

	private Dictionary<string, List<string>> m_namesDictionary = new Dictionary<string, List<string>>();

	public BaseResources( AssetBundle bundle )
	{
		m_bundle = bundle;

		if ( m_bundle != null )
		{
			m_allNames = m_bundle.GetAllAssetNames();

			m_namesDictionary.Clear();

			foreach( string assetName in m_allNames )
			{
				string lower = assetName.ToLowerInvariant();
				// For example, "Assets/UI/Icon.PNG" becomes the key "assets/ui/icon". Path.Combine
				// may insert backslashes, so the next line turns them into forward slashes so keys
				// match bundle-style paths.
				string key = Path.Combine( Path.GetDirectoryName( lower ), Path.GetFileNameWithoutExtension( lower ) );

				key = key.Replace( "\\", "/" );

				List<string> keyCollision;

				if ( m_namesDictionary.TryGetValue( key, out keyCollision ) )
				{
					keyCollision.Add( lower );
				}
				else
				{
					keyCollision = new List<string>() { lower };
					
					m_namesDictionary.Add( key, keyCollision );
				}
			}
		}
	}
}
