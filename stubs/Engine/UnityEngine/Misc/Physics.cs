// Stand-in for Unity's physics and navigation: Rigidbody, colliders, Physics, Ray, RaycastHit, LayerMask, Bounds,
// Collision and NavMeshAgent (plain: no simulation runs; bodies and agents keep their state, a raycast hits nothing).
using System;

namespace UnityEngine
{
	public enum ForceMode
	{
		VelocityChange = 2
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public bool isKinematic { get; set; }

		// A velocity change takes effect at once; a kinematic body takes no forces.
		public void AddForce(Vector3 force, ForceMode mode)
		{
			if (!isKinematic && mode == ForceMode.VelocityChange) velocity = velocity + force;
		}

		// No angular motion is simulated.
		public void AddTorque(Vector3 torque) { }
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = Vector3.one;
	}

	public class CapsuleCollider : Collider
	{
		public float radius { get; set; } = 0.5f;
	}

	public class Collision
	{
		public Transform transform { get; internal set; }
	}

	public struct Bounds
	{
		public Vector3 size { get; set; }
	}

	public struct Ray
	{
		public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }

		public Vector3 origin { get; set; }
		public Vector3 direction { get; set; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Transform transform { get { return collider != null ? collider.transform : null; } }
		public float distance { get; internal set; }
	}

	public static class Physics
	{
		// There are no physics shapes, so nothing is ever hit.
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = default(RaycastHit);
			return false;
		}

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask)
		{
			hitInfo = default(RaycastHit);
			return false;
		}
	}

	public struct LayerMask
	{
		// Unity's built-in layers; the project's own layers are not known here, so they read as -1 (no such layer).
		static readonly string[] s_Builtin = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

		public static int NameToLayer(string layerName) { return Array.IndexOf(s_Builtin, layerName); }
	}

	// In namespace UnityEngine as in Unity 5.4. There is no navigation mesh: the agent keeps its settings and target
	// but does not move, so its velocity stays zero.
	public class NavMeshAgent : Behaviour
	{
		public float stoppingDistance { get; set; }
		public float height { get; set; } = 2f;
		public float radius { get; set; } = 0.5f;
		public Vector3 velocity { get { return Vector3.zero; } }
		Vector3 m_Destination;
		bool m_Stopped;

		public bool SetDestination(Vector3 target)
		{
			m_Destination = target;
			m_Stopped = false;
			return true;
		}

		public void Stop() { m_Stopped = true; }

		public bool Warp(Vector3 newPosition)
		{
			transform.position = newPosition;
			m_Destination = newPosition;
			return true;
		}
	}
}
