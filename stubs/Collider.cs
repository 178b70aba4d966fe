// Stand-in for Unity's Collider: what a ray can hit.
namespace UnityEngine
{
	public class Collider : Component
	{
	}
}
