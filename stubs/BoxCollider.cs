// Stand-in for Unity's BoxCollider: a box around its object's world position, scaled by lossyScale and
// never rotated.
namespace UnityEngine
{
	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;
	}
}
