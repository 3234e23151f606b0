// Stand-in for the Unity engine: the UI text and scene loading, which the host's scene builder does.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public Scene(string name)
		{
			this.name = name;
		}

		public string name { get; }
	}

	public static class SceneManager
	{
		internal static Scene activeScene;

		/// <summary>Loads the scene at the end of this frame.</summary>
		public static void LoadScene(string sceneName)
		{
			Engine.pendingScene = sceneName;
		}

		public static Scene GetActiveScene()
		{
			return activeScene;
		}
	}
}
