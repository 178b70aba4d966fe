namespace Sellelia.SabreCSG
{
	using System;
	using UnityEngine;

	/// <summary>
	/// Represents data for a single Transform, consists of local position, local rotation and local scale to fully
	/// define a transformation. If a normal Transform, the position might be changed to world space if we are a child
	/// of another object, but this struct will always be local.
	/// </summary>
	[Serializable()]
	public class TransformData
	{
		/// <summary>
		/// The local position.
		/// </summary>
        public Vector3 LocalPosition = Vector3.zero;
		/// <summary>
		/// The local rotation.
		/// </summary>
        public Quaternion LocalRotation = Quaternion.identity;
		/// <summary>
		/// The local scale.
		/// </summary>
        public Vector3 LocalScale = Vector3.one;

        /// <summary>
        /// Parent is null for a root object, and SiblingIndex is relative to that parent.
        /// </summary>
        public Transform Parent;
        public int SiblingIndex;

		/// <summary>
		/// Use the specified local transform to initialize.
		/// </summary>
		/// <param name="sourceTransform">Source transform.</param>
        public TransformData(Transform sourceTransform)
        {
            // Copy the transform data
            this.LocalPosition = sourceTransform.localPosition;
            this.LocalRotation = sourceTransform.localRotation;
            this.LocalScale = sourceTransform.localScale;

            this.Parent = sourceTransform.parent;
            this.SiblingIndex = sourceTransform.GetSiblingIndex();
        }

		/// <summary>
		/// Sets local transform data from the specified transform.
		/// </summary>
		/// <param name="sourceTransform">Source transform.</param>
		/// <param name="ignoreSiblingChange">If set to <c>true</c> ignore sibling position change.</param>
		public bool SetFromTransform(Transform sourceTransform, bool ignoreSiblingChange = false)
        {
            // Returns true when any stored value differed. Each differing field is overwritten, so
            // the next call compares against this state.
            bool dirty = false;

            // Copy the transform data
            if (this.LocalPosition != sourceTransform.localPosition)
            {
                this.LocalPosition = sourceTransform.localPosition;
                dirty = true;
            }
            // Unity's == on Vector3 and Quaternion is approximate, so a change within its
            // tolerance neither sets dirty nor gets copied.
            if (this.LocalRotation != sourceTransform.localRotation)
            {
                this.LocalRotation = sourceTransform.localRotation;
                dirty = true;
            }
            if (this.LocalScale != sourceTransform.localScale)
            {
                this.LocalScale = sourceTransform.localScale;
                dirty = true;
            }

            // A parent change counts as dirty even when the local position, rotation and scale
            // stay the same.
            if (this.Parent != sourceTransform.parent)
            {
                this.Parent = sourceTransform.parent;
                dirty = true;
            }
            // When ignoreSiblingChange is true, the stored index is left stale, so a later call
            // with false still reports the reorder.
            if (this.SiblingIndex != sourceTransform.GetSiblingIndex() && !ignoreSiblingChange)
            {
                this.SiblingIndex = sourceTransform.GetSiblingIndex();
                dirty = true;
            }

            return dirty;
        }
	}

	/// <summary>
	/// Represents data for a single Transform, uses world space semantics for position and rotation and lossyScale for
	/// scale. Parent and sibling index are also stored for a complete picture.
	/// </summary>
	[Serializable()]
	public class WorldTransformData
	{
		/// <summary>
		/// The position in world space.
		/// </summary>
		public Vector3 Position = Vector3.zero;
		/// <summary>
		/// The rotation in world space.
		/// </summary>
		public Quaternion Rotation = Quaternion.identity;
		/// <summary>
		/// The lossy scale in world space.
		/// </summary>
		public Vector3 LossyScale = Vector3.one;

		public Transform Parent;
		public int SiblingIndex;

		/// <summary>
		/// Use the specified transform to initialize.
		/// </summary>
		/// <param name="sourceTransform">Source transform.</param>
		public WorldTransformData(Transform sourceTransform)
		{
			// Copy the transform data
			this.Position = sourceTransform.position;
			this.Rotation = sourceTransform.rotation;
			// lossyScale only approximates scale under rotated, non-uniformly scaled parents, so
			// it may not reproduce the same scale if applied again.
			this.LossyScale = sourceTransform.lossyScale;

			this.Parent = sourceTransform.parent;
			this.SiblingIndex = sourceTransform.GetSiblingIndex();
		}

		/// <summary>
		/// Sets world transform data from the specified transform.
		/// </summary>
		/// <param name="sourceTransform">Source transform.</param>
		/// <param name="ignoreSiblingChange">If set to <c>true</c> ignore sibling position change.</param>
		public bool SetFromTransform(Transform sourceTransform, bool ignoreSiblingChange = false)
		{
			// World values change whenever an ancestor moves, so this reports dirty even if this
			// transform's local data is unchanged.
			bool dirty = false;

			// Copy the transform data
			if (this.Position != sourceTransform.position)
			{
				this.Position = sourceTransform.position;
				dirty = true;
			}
			if (this.Rotation != sourceTransform.rotation)
			{
				this.Rotation = sourceTransform.rotation;
				dirty = true;
			}
			if (this.LossyScale != sourceTransform.lossyScale)
			{
				this.LossyScale = sourceTransform.lossyScale;
				dirty = true;
			}

			if (this.Parent != sourceTransform.parent)
			{
				this.Parent = sourceTransform.parent;
				dirty = true;
			}
			if (this.SiblingIndex != sourceTransform.GetSiblingIndex() && !ignoreSiblingChange)
			{
				this.SiblingIndex = sourceTransform.GetSiblingIndex();
				dirty = true;
			}

			return dirty;
		}
	}
}
