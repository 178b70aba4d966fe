// Stand-in for Unity's Input: reads the keys and the mouse button that EngineStandIn holds and presses.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKey(KeyCode key)
		{
			return EngineStandIn.keysHeld.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return EngineStandIn.keysDown.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && EngineStandIn.mouseDown;
		}
	}
}
