// Stand-in for Unity's Camera: only which one is the main camera.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); }
		}
	}
}
