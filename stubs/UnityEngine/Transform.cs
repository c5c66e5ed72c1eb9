// Stand-in for the Unity engine (not Unity's code): the transform hierarchy. A child follows its
// parent's position, rotation and scale.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component, IEnumerable
	{
		Vector3 localPosition;
		Quaternion localRotation = Quaternion.identity;
		Vector3 scale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			// Keeps the world position, rotation and scale, as the engine does.
			set
			{
				if (ReferenceEquals(value, this))
				{
					return;
				}
				Vector3 worldPosition = position;
				Quaternion worldRotation = rotation;
				Vector3 worldScale = lossyScale;
				SetParent(value);
				position = worldPosition;
				rotation = worldRotation;
				scale = parentTransform is null ? worldScale : Divide(worldScale, parentTransform.lossyScale);
			}
		}

		public Vector3 position
		{
			get
			{
				if (parentTransform is null)
				{
					return localPosition;
				}
				return parentTransform.position + parentTransform.rotation * Multiply(parentTransform.lossyScale, localPosition);
			}
			set
			{
				if (parentTransform is null)
				{
					localPosition = value;
				}
				else
				{
					localPosition = Divide(Quaternion.Inverse(parentTransform.rotation) * (value - parentTransform.position), parentTransform.lossyScale);
				}
			}
		}

		public Quaternion rotation
		{
			get { return parentTransform is null ? localRotation : parentTransform.rotation * localRotation; }
			internal set { localRotation = parentTransform is null ? value : Quaternion.Inverse(parentTransform.rotation) * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localScale
		{
			get { return scale; }
			set { scale = value; }
		}

		internal Vector3 lossyScale
		{
			get { return parentTransform is null ? scale : Multiply(parentTransform.lossyScale, scale); }
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Translate(float x, float y, float z)
		{
			Translate(new Vector3(x, y, z));
		}

		/// <summary>
		/// Turns about the object's own axes, by degrees.
		/// </summary>
		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void Rotate(float x, float y, float z)
		{
			Rotate(new Vector3(x, y, z));
		}

		/// <summary>
		/// A direct child of that name, or null.
		/// </summary>
		public Transform FindChild(string name)
		{
			return children.Find(child => child.name == name);
		}

		public IEnumerator GetEnumerator()
		{
			return children.ToArray().GetEnumerator();
		}

		internal void SetParent(Transform value)
		{
			if (!(parentTransform is null))
			{
				parentTransform.children.RemoveAll(child => ReferenceEquals(child, this));
			}
			parentTransform = value == null ? null : value;
			if (!(parentTransform is null))
			{
				parentTransform.children.Add(this);
			}
		}

		internal void CopyLocalFrom(Transform source, Transform newParent)
		{
			SetParent(newParent);
			localPosition = source.localPosition;
			localRotation = source.localRotation;
			scale = source.scale;
		}

		static Vector3 Multiply(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);
		}

		// A zero scale cannot be divided out; that axis is kept as it is.
		static Vector3 Divide(Vector3 a, Vector3 b)
		{
			return new Vector3(b.x == 0 ? a.x : a.x / b.x, b.y == 0 ? a.y : a.y / b.y, b.z == 0 ? a.z : a.z / b.z);
		}
	}
}
