// Stand-in for Unity's RectTransform: only the upper right offset, which sizes a UI bar.
namespace UnityEngine
{
	public class RectTransform : Component
	{
		public Vector2 offsetMax;
	}
}
