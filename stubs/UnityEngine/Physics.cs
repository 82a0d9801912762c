// Stand-in for the Unity engine (not Unity itself): plain physics. Each fixed step a body moves by
// its velocity unless it is kinematic or held by a FixedJoint on its object; its wheels push, brake
// and steer it and turn at its forward speed; no gravity, no push-back. Colliders are boxes, and a
// new overlap sends OnCollisionEnter, or OnTriggerEnter where one of the two is a trigger.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public bool isKinematic;
		public float mass = 1f;
	}

	public class FixedJoint : Component
	{
		public Rigidbody connectedBody;
		/// <summary>
		/// Neither limit is read by the simulation, so the joint never breaks, unlike in Unity.
		/// </summary>
		public float breakForce = float.PositiveInfinity;
		public float breakTorque = float.PositiveInfinity;
	}

	/// <summary>A box of the given size around center, both in the object's own axes.</summary>
	public class Collider : Component
	{
		public bool enabled = true;
		public bool isTrigger;
		public Vector3 center;
		public Vector3 size = Vector3.one;

		public Rigidbody attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.GetComponent<Rigidbody>())
						return t.GetComponent<Rigidbody>();
				return null;
			}
		}

		internal void Bounds(out Vector3 mid, out Vector3 extent)
		{
			Quaternion r = transform.rotation;
			mid = transform.position + r * center;
			Vector3 a = r * new Vector3(size.x / 2, 0, 0), b = r * new Vector3(0, size.y / 2, 0), c = r * new Vector3(0, 0, size.z / 2);
			extent = new Vector3(Math.Abs(a.x) + Math.Abs(b.x) + Math.Abs(c.x), Math.Abs(a.y) + Math.Abs(b.y) + Math.Abs(c.y),
				Math.Abs(a.z) + Math.Abs(b.z) + Math.Abs(c.z));
		}
	}

	/// <summary>Takes no part in overlaps or raycasts; it drives its body.</summary>
	public class WheelCollider : Collider
	{
		public float radius = 0.5f;
		public float motorTorque;
		public float brakeTorque;
		public float steerAngle;

		public float rpm { get; internal set; }
	}

	public class Collision
	{
		public GameObject gameObject { get; internal set; }
	}

	public static class Physics
	{
		internal static HashSet<Tuple<Collider, Collider>> contacts = new HashSet<Tuple<Collider, Collider>>();

		static List<Collider> Solids()
		{
			List<Collider> list = new List<Collider>();
			foreach (GameObject go in Engine.objects)
				foreach (Component c in go.components)
					if (c is Collider && !(c is WheelCollider) && ((Collider)c).enabled && !c.destroyed && go.activeInHierarchy)
						list.Add((Collider)c);
			return list;
		}

		static float At(Vector3 v, int i) { return i == 0 ? v.x : i == 1 ? v.y : v.z; }

		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float best = maxDistance;
			foreach (Collider c in Solids())
			{
				Vector3 mid, ext;
				c.Bounds(out mid, out ext);
				// Since near starts at 0, a ray that starts inside a box hits that box, whereas
				// Unity's raycasts skip colliders that contain the origin.
				float near = 0, far = best;
				for (int i = 0; i < 3 && near <= far; i++)
				{
					float o = At(ray.origin, i), d = At(ray.direction, i), lo = At(mid, i) - At(ext, i), hi = At(mid, i) + At(ext, i);
					if (Math.Abs(d) < 1e-9)
					{
						if (o < lo || o > hi)
							far = -1;
						continue;
					}
					float t1 = (lo - o) / d, t2 = (hi - o) / d;
					near = Math.Max(near, Math.Min(t1, t2));
					far = Math.Min(far, Math.Max(t1, t2));
				}
				if (near <= far)
				{
					best = near;
					hitInfo = new RaycastHit { collider = c };
				}
			}
			return hitInfo.collider != null;
		}

		internal static void Simulate(float dt)
		{
			foreach (GameObject go in Engine.objects.ToArray())
			{
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null && go.activeInHierarchy)
					Move(body, dt);
			}
			List<Collider> solids = Solids();
			HashSet<Tuple<Collider, Collider>> now = new HashSet<Tuple<Collider, Collider>>();
			List<Tuple<Collider, Collider>> fresh = new List<Tuple<Collider, Collider>>();
			for (int i = 0; i < solids.Count; i++)
				for (int j = i + 1; j < solids.Count; j++)
				{
					Collider a = solids[i], b = solids[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					// Any pair with a body on one side counts, kinematic ones included, whereas in
					// Unity two kinematic bodies, or a kinematic one and a static collider, send
					// no collision message unless one is a trigger.
					if ((ra == null && rb == null) || ra == rb || !Overlap(a, b))
						continue;
					Tuple<Collider, Collider> pair = Tuple.Create(a, b);
					now.Add(pair);
					if (!contacts.Contains(pair))
						fresh.Add(pair);
				}
			contacts = now;
			foreach (Tuple<Collider, Collider> p in fresh)
			{
				if (p.Item1.isTrigger || p.Item2.isTrigger)
				{
					p.Item1.gameObject.SendMessage("OnTriggerEnter", p.Item2);
					p.Item2.gameObject.SendMessage("OnTriggerEnter", p.Item1);
				}
				else
				{
					p.Item1.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = p.Item2.gameObject });
					p.Item2.gameObject.SendMessage("OnCollisionEnter", new Collision { gameObject = p.Item1.gameObject });
				}
			}
		}

		/// <summary>
		/// Boxes are compared by their axis-aligned bounds after rotation, so a rotated box
		/// overlaps more than it would in Unity's exact box test.
		/// </summary>
		static bool Overlap(Collider a, Collider b)
		{
			Vector3 ma, ea, mb, eb;
			a.Bounds(out ma, out ea);
			b.Bounds(out mb, out eb);
			for (int i = 0; i < 3; i++)
				if (Math.Abs(At(ma, i) - At(mb, i)) >= At(ea, i) + At(eb, i))
					return false;
			return true;
		}

		static void Wheels(Transform t, Rigidbody body, List<WheelCollider> found)
		{
			WheelCollider w = t.GetComponent<WheelCollider>();
			if (w != null && w.enabled && t.gameObject.activeInHierarchy && w.attachedRigidbody == body)
				found.Add(w);
			foreach (Transform child in t.children)
				Wheels(child, body, found);
		}

		static void Move(Rigidbody body, float dt)
		{
			Transform t = body.transform;
			List<WheelCollider> wheels = new List<WheelCollider>();
			Wheels(t, body, wheels);
			if (body.isKinematic || body.GetComponent<FixedJoint>() != null)
			{
				if (!body.isKinematic)
					body.velocity = Vector3.zero;
				foreach (WheelCollider w in wheels)
					w.rpm = 0;
				return;
			}
			if (wheels.Count > 0)
			{
				float speed = Vector3.Dot(body.velocity, t.forward), push = 0, brake = 0, steer = 0;
				float front = float.MinValue, back = float.MaxValue;
				int steered = 0;
				foreach (WheelCollider w in wheels)
				{
					push += w.motorTorque / w.radius;
					brake += Math.Abs(w.brakeTorque) / w.radius;
					if (w.steerAngle != 0)
					{
						steer += w.steerAngle;
						steered++;
					}
					float z = t.InverseTransformPoint(w.transform.position).z;
					front = Math.Max(front, z);
					back = Math.Min(back, z);
				}
				speed += push / body.mass * dt;
				float slow = brake / body.mass * dt;
				speed = Math.Abs(speed) <= slow ? 0 : speed - Math.Sign(speed) * slow;
				if (steered > 0)
				{
					float wheelbase = front - back > 0.1f ? front - back : 2.5f;
					double yaw = speed * dt / wheelbase * Math.Tan(steer / steered * Math.PI / 180.0) * 180.0 / Math.PI;
					t.rotation = Quaternion.Euler(0, (float)yaw, 0) * t.rotation;
				}
				body.velocity = t.forward * speed;
				foreach (WheelCollider w in wheels)
					w.rpm = speed / (2 * (float)Math.PI * w.radius) * 60f;
			}
			t.position = t.position + body.velocity * dt;
		}
	}
}
