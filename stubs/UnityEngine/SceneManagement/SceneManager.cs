// The engine's stand-in: UnityEngine.SceneManagement. There are no scene files here: the start lays out the objects.
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public static class SceneManager
	{
		// Loading a scene (Single) clears the present one but for the objects kept by DontDestroyOnLoad;
		// there is nothing to add, so an additive load changes nothing.
		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			if (mode == LoadSceneMode.Single)
				foreach (var g in GameObject.s_All.Where(g => g.transform.parent == null && !g.m_DontDestroyOnLoad).ToArray()) Object.DestroyImmediate(g);
		}
	}
}
