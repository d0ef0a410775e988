/*
 * Loads UI textures from resources by name and caches each one that loads, so later requests reuse
 * it. A failed load is logged and not cached, so it is tried again on the next call; an empty name
 * gives a null texture.
 */
using System.Collections.Generic;
using UnityEngine;
using SimpleGraphics;

namespace Textures
{
	public class ResourceTexturesManager
	{
		private Dictionary<string, Texture2D> m_textures = new Dictionary<string, Texture2D>();
		
		/// <summary>
		/// Wraps the cached texture with the standard UV rectangle; the texture may be null.
		/// </summary>
		public IconData get(string name) {
			return new IconData() {
				m_name = name,
				m_texture = this.getTexture(name),
				m_uv = IconData.RECT_STANDARD
			};
		}
		
		public Texture2D getTexture(string name) {
			Texture2D result = null;
			if(string.IsNullOrEmpty(name)) {
				return result;
			}
			
			if(!m_textures.TryGetValue(name, out result)) {
				result = Utils.ResourcesLoad<Texture2D>(name);
				if(null == result) {
					Log.Warning("Cannot load UI texture: " + name);
					return null;
				}
				
				m_textures.Add(name, result);
			}
			
			return result;
		}
	}
}
