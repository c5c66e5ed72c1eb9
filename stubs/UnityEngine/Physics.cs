// Stand-in for the Unity engine (not Unity's code): colliders and ray casts. No physics runs; a ray
// cast finds the nearest enabled box collider that the ray crosses.
using System;

namespace UnityEngine
{
	public struct Ray
	{
		public Vector3 origin;
		public Vector3 direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			this.origin = origin;
			this.direction = direction;
		}
	}

	public struct RaycastHit
	{
		public Transform transform { get; internal set; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3(1, 1, 1);
		public bool isTrigger;
	}

	public class Rigidbody : Component
	{
		public bool useGravity = true;
		public bool isKinematic;
	}

	public static class Physics
	{
		/// <summary>
		/// The nearest enabled box collider of a live object that the ray crosses; the box is its
		/// size times the object's scale, centred on the object's position.
		/// </summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo)
		{
			hitInfo = new RaycastHit();
			float nearest = float.PositiveInfinity;
			foreach (GameObject go in Engine.objects)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled)
				{
					continue;
				}
				Vector3 centre = go.transform.position;
				Vector3 scale = go.transform.lossyScale;
				float enter = 0f, exit = float.PositiveInfinity;
				if (Slab(origin.x, direction.x, centre.x, box.size.x * scale.x, ref enter, ref exit)
					&& Slab(origin.y, direction.y, centre.y, box.size.y * scale.y, ref enter, ref exit)
					&& Slab(origin.z, direction.z, centre.z, box.size.z * scale.z, ref enter, ref exit)
					&& enter < nearest)
				{
					nearest = enter;
					hitInfo.transform = go.transform;
				}
			}
			return !float.IsPositiveInfinity(nearest);
		}

		// Narrows the part of the ray that lies inside the box along one axis.
		static bool Slab(float origin, float direction, float centre, float size, ref float enter, ref float exit)
		{
			float low = centre - Math.Abs(size) / 2, high = centre + Math.Abs(size) / 2;
			if (direction == 0)
			{
				return origin >= low && origin <= high;
			}
			float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
			enter = Math.Max(enter, Math.Min(t1, t2));
			exit = Math.Min(exit, Math.Max(t1, t2));
			return enter <= exit;
		}
	}
}
