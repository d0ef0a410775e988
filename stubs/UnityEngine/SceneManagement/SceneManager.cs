// The engine's stand-in: UnityEngine.SceneManagement (one scene: the objects the start lays out).
using System;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single, Additive }

	public struct Scene
	{
		internal string m_Name;
		public string name { get { return m_Name; } }
		public string path { get { return m_Name; } }
		public int buildIndex { get { return 0; } }
		public bool isLoaded { get { return true; } }
		public bool IsValid() { return m_Name != null; }
		public int rootCount { get { return GetRootGameObjects().Length; } }
		public GameObject[] GetRootGameObjects() { return GameObject.s_All.Where(g => g.transform.parent == null).ToArray(); }
	}

	public static class SceneManager
	{
		static Scene s_Active = new Scene { m_Name = "Main" };
		public static event Action<Scene, LoadSceneMode> sceneLoaded;
		public static int sceneCount { get { return 1; } }
		public static Scene GetActiveScene() { return s_Active; }
		// There are no scene files here: loading one (Single) clears the scene but for the objects kept
		// by DontDestroyOnLoad, names the active scene and tells the listeners.
		public static void LoadScene(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			if (mode == LoadSceneMode.Single)
				foreach (var g in GameObject.s_All.Where(g => g.transform.parent == null && !g.m_DontDestroyOnLoad).ToArray()) Object.DestroyImmediate(g);
			s_Active = new Scene { m_Name = sceneName };
			sceneLoaded?.Invoke(s_Active, mode);
		}
		public static void LoadScene(int sceneBuildIndex, LoadSceneMode mode = LoadSceneMode.Single) { LoadScene("Scene" + sceneBuildIndex, mode); }
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single) { LoadScene(sceneName, mode); return new AsyncOperation(); }
	}
}
