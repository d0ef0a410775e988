/*
 * Loads UI textures from Resources by path and caches each successful load under its name for the
 * life of the shared instance.
 */
using SimpleGraphics;
using System.Collections.Generic;
using UnityEngine;

public class ResourceTexturesManager
{
	public static ResourceTexturesManager instance = new ResourceTexturesManager();
	
	public IconData get (string name)
	{
		// The texture may be null when the load fails; the standard UV rect is used whatever the
		// result.
		return new IconData()
		{
			m_name    = name,
			m_texture = getTexture(name),
			m_uv      = IconData.RECT_STANDARD
		};
	}
	
	public Texture2D getTexture(string name)
	{
		Texture2D texture = null;
		
		if (string.IsNullOrEmpty (name) )
		{
			return texture;
		}

		if (!m_textures.TryGetValue (name, out texture))
		{
			texture = Utils.ResourcesLoad<Texture2D>(name, true); 
				
			// A failed load is logged and not cached, so every later call for the same name tries
			// to load it again.
			if (null == texture)
			{
				Log.Warning ("Cannot load UI texture: " + name);
				return null;
			}
			
			m_textures.Add (name, texture);
		}
		
		return texture;
	}
	
	SortedList<string, Texture2D> m_textures = new SortedList<string, Texture2D>();
}
