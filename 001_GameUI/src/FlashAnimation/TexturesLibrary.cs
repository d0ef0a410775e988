/*
 * Contract that returns a Unity Texture2D for a given file name.
 */
using UnityEngine;

namespace FlashAnimation
{
	public interface TexturesLibrary
	{
		Texture2D get(string filename);
	}
}
