// Stand-in for Unity's Transform: local position, rotation and scale under a parent, and the world values
// computed through the parents. SetParent keeps the local values.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Transform : Component
	{
		public Vector3 localPosition = Vector3.zero;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set { SetParent(value); }
		}

		public void SetParent(Transform parent)
		{
			parentTransform?.children.Remove(this);
			parentTransform = parent;
			parent?.children.Add(this);
		}

		public int GetSiblingIndex()
		{
			if (parent != null)
			{
				return parent.children.IndexOf(this);
			}
			return GameObject.all.Select(g => g.transform).Where(t => t.parent == null).ToList().IndexOf(this);
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * Vector3.Scale(parent.lossyScale, localPosition); }
			set
			{
				if (parent == null)
				{
					localPosition = value;
				}
				else
				{
					Vector3 scaled = Quaternion.Inverse(parent.rotation) * (value - parent.position);
					Vector3 scale = parent.lossyScale;
					localPosition = new Vector3(scaled.x / scale.x, scaled.y / scale.y, scaled.z / scale.z);
				}
			}
		}

		/// <summary>
		/// Read-only in this stub; Unity's Transform also lets rotation be set.
		/// </summary>
		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
		}

		public Vector3 lossyScale
		{
			get { return parent == null ? localScale : Vector3.Scale(parent.lossyScale, localScale); }
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
		}
	}
}
