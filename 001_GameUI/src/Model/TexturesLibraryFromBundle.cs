/*
 * Resolves texture file names to assets in one asset bundle named at construction, loading them
 * through TexturesManager.
 */
using UnityEngine;

namespace Model
{
    public class TexturesLibraryFromBundle : FlashAnimation.TexturesLibrary
    {
        string m_bundleName;
        public TexturesLibraryFromBundle(string bundleName)
        {
            m_bundleName = bundleName;
        }
		
        public Texture2D get(string filename)
        {
            // The extension is cut at the last dot, so "a.b.png" gives asset "a.b"; a name without
            // a dot makes Remove throw.
            return TexturesManager.Get.getTexture(new PathInAssetBundle
            {
                m_bundle = m_bundleName,
                m_asset = filename.Remove(filename.LastIndexOf("."))
            });
        }
    }
}
