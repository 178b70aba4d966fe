// Stand-in for Unity's SceneManager: the load is carried out at the end of the frame by EngineStandIn.
namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName)
		{
			EngineStandIn.sceneToLoad = sceneName;
		}
	}
}
