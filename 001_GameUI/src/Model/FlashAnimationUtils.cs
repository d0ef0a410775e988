/*
 * Loads an FLAMovie by reading an XML text asset and deserializing it with XmlSerializer. The
 * asset comes either from a downloaded asset bundle or from Resources. After deserialization, each
 * loader gives the movie a texture library that points at the same source, so frames resolve their
 * textures there. Each method throws an Exception when the bundle or the text asset cannot be
 * found.
 */
using System;
using System.IO;

using System.Xml.Serialization;

using UnityEngine;

namespace Model
{
    public static class FlashAnimationUtils
    {
        public static FlashAnimation.FLAMovie loadAnimationFromAssetBundle(string bundleName, string animationName)
        {
            // The bundle must already be held by BundlesManager. A null result throws at once and
            // no download is started here.
            AssetBundle bundle = BundlesManager.Get.getAssetBundle(bundleName);
            if (bundle == null)
            {
                throw new Exception("icon bundle not downloaded: " + bundleName);
            }
            
            // The as-cast yields null when the asset is missing or is not a TextAsset, and the
            // check below handles both cases.
            TextAsset data = bundle.LoadAsset(animationName, typeof(TextAsset)) as TextAsset;
            
            if (data == null)
            {
                throw new Exception("icon bundle " + bundleName + " does not contain animation: " + animationName);
            }
            
            FlashAnimation.FLAMovie animation = null;
            
            using (TextReader textReader = new StringReader(data.text))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FlashAnimation.FLAMovie));
                animation = serializer.Deserialize(textReader) as FlashAnimation.FLAMovie;
            }
            
            // Textures are looked up in the same bundle the XML came from.
            FlashAnimation.TexturesLibrary texturesLibrary = new TexturesLibraryFromBundle(bundleName);
            animation.initialize(texturesLibrary);
            return animation;
        }

        public static FlashAnimation.FLAMovie loadAnimationFromResources(string animationPathInResources)
        {
            TextAsset data = Utils.ResourcesLoad<TextAsset>(animationPathInResources, false);
            
            if (data == null)
            {
                throw new Exception("base.resources does not contain animation: " + animationPathInResources);
            }
            
            FlashAnimation.FLAMovie animation = null;
            
            using (TextReader textReader = new StringReader(data.text))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FlashAnimation.FLAMovie));
                animation = serializer.Deserialize(textReader) as FlashAnimation.FLAMovie;
            }
            
            // The texture folder is the path up to its last '/': for example "Anims/Hero/idle"
            // gives "Anims/Hero". A path with no '/' makes LastIndexOf return -1, and Remove then
            // throws ArgumentOutOfRangeException.
            var path = animationPathInResources.Remove(animationPathInResources.LastIndexOf('/'));
            FlashAnimation.TexturesLibrary texturesLibrary = new TexturesLibraryFromResources(path);
            animation.initialize(texturesLibrary);
            return animation;
        }

        // split pathToResources and animationName - only because the serializer should save animation with one filename for all scales @see FLAFrame.
        //  for different scales you need a different folder
        public static FlashAnimation.FLAMovie loadAnimationFromResources(string pathToResources, string animationName)
        {
            Debug.Log("real path is: " + System.IO.Path.Combine(pathToResources, animationName));
            // Path.Combine may insert a backslash on Windows. Replacing it with '/' gives the
            // separator that Resources.Load paths use.
            TextAsset data = (TextAsset)Resources.Load(System.IO.Path.Combine(pathToResources, animationName).Replace("\\","/"), typeof(TextAsset));
            
            if (data == null)
            {
                throw new Exception(pathToResources + " does not contain animation: " + animationName);
            }
            
            FlashAnimation.FLAMovie animation = null;
            
            using (TextReader textReader = new StringReader(data.text))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FlashAnimation.FLAMovie));
                animation = serializer.Deserialize(textReader) as FlashAnimation.FLAMovie;
            }
            
            // Unlike the single-path overload, the texture folder is pathToResources exactly as
            // given, so the same animation name can be paired with a different folder.
            FlashAnimation.TexturesLibrary texturesLibrary = new TexturesLibraryFromResources(pathToResources);
            animation.initialize(texturesLibrary);
            return animation;
        }
    }
}
