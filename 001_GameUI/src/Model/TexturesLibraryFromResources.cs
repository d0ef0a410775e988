/*
 * Loads textures by file name from one Resources folder, given at construction.
 */
using UnityEngine;

namespace Model
{
    public class TexturesLibraryFromResources : FlashAnimation.TexturesLibrary
    {
        string folder;
        public TexturesLibraryFromResources(string folder)
        {
            this.folder = folder;
        }
        public Texture2D get(string filename)
        {
            // Only the file name without extension is kept, so "ui/icon.png" in folder "Tex" loads
            // "Tex/icon".
            string path = System.IO.Path.Combine(folder, System.IO.Path.GetFileNameWithoutExtension(filename)).Replace("\\", "/");
            return Utils.ResourcesLoad<Texture2D>(path, false);
        }
    }
}
