/*
 * Loads each UI texture by name through Utils.ResourcesLoad on first request and caches it by
 * name, so later requests reuse the same Texture2D; get wraps the result in an IconData using the
 * standard UV rectangle.
 */
using System.Collections.Generic;
using UnityEngine;
using SimpleGraphics;

namespace UGUI
{
    public class UGUI_TexturesManager
    {
        private SortedList<string, Texture2D> m_textures = new SortedList<string, Texture2D>();

        public SimpleGraphics.IconData get(string name)
        {
            IconData idata = new IconData();
            idata.m_name = name; 
            idata.m_texture = getTexture(name);
            idata.m_uv = SimpleGraphics.IconData.RECT_STANDARD;

            return idata;
        }

        public Texture2D getTexture(string name)
        {
            Texture2D ret = null;

            // A null or empty name returns null without logging or touching the cache, so get then
            // builds an IconData with a null texture.
            if (string.IsNullOrEmpty(name) == true)
            {
                return ret;
            }

            if (m_textures.TryGetValue(name, out ret) == false)
            {
                ret = Utils.ResourcesLoad<Texture2D>(name);

                // A failed load is logged and not cached, so every later request for the same name
                // tries to load it again.
                if (null == ret)
                {
                    Log.Warning("Cannot load UI texture: " + name);
                    return null;
                }

                m_textures.Add(name, ret);
            }

            return ret;
        }
    }
}
