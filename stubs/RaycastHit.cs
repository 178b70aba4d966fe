// Stand-in for Unity's RaycastHit: what a ray hit, and where.
namespace UnityEngine
{
	public struct RaycastHit
	{
		public Collider collider;
		public Vector3 point;
	}
}
