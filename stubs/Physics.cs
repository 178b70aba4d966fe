// Stand-in for Unity's Physics: a ray against the BoxColliders of active objects.
using System;

namespace UnityEngine
{
	public static class Physics
	{
		/// <summary>
		/// Finds the nearest box the ray enters, by the slab test on each axis.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
			{
				Vector3 center = box.transform.position;
				Vector3 half = Vector3.Scale(box.size, box.transform.lossyScale) * 0.5f;
				float enter = 0, exit = float.PositiveInfinity;
				for (int axis = 0; axis < 3; axis++)
				{
					float low = (center[axis] - Math.Abs(half[axis]) - origin[axis]) / direction[axis];
					float high = (center[axis] + Math.Abs(half[axis]) - origin[axis]) / direction[axis];
					enter = Math.Max(enter, Math.Min(low, high));
					exit = Math.Min(exit, Math.Max(low, high));
				}
				if (enter <= exit && enter < nearest)
				{
					nearest = enter;
					hitInfo.collider = box;
					hitInfo.point = origin + direction * enter;
				}
			}
			return hitInfo.collider;
		}
	}
}
