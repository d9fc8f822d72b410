// Stand-in of the Unity engine for this project: SceneManager keeping the name of the scene asked for; no scene data is loaded.
namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }

	public struct Scene
	{
		public string name { get; internal set; }
	}

	public static class SceneManager
	{
		static Scene active;

		static SceneManager() { EngineHost.OnReset += () => active = new Scene(); }

		public static Scene GetActiveScene() { return active; }

		// Completes on the next frame, as the engine's does.
		public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode = LoadSceneMode.Single)
		{
			return new AsyncOperation { onDone = () => { if (mode == LoadSceneMode.Single) active = new Scene { name = sceneName }; } };
		}
	}
}
