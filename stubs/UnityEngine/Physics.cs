// Plain stand-in for the Unity engine: rigidbodies, box colliders and the character controller.
using System;

namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1f;
		public bool useGravity = true;
		Vector3 force;

		public void AddForce(float x, float y, float z)
		{
			force = force + new Vector3(x, y, z);
		}

		internal void Step()
		{
			Vector3 acceleration = force * (1f / mass) + new Vector3(0f, useGravity ? -9.81f : 0f, 0f);
			force = new Vector3(0f, 0f, 0f);
			velocity = velocity + acceleration * Time.deltaTime;
			transform.position = transform.position + velocity * Time.deltaTime;
		}
	}

	// An axis-aligned box of the given size around its object's position.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1f, 1f, 1f);
		public bool isTrigger;

		internal bool Touches(Collider other)
		{
			Vector3 a = transform.position, b = other.transform.position;
			return Math.Abs(a.x - b.x) * 2f < size.x + other.size.x && Math.Abs(a.y - b.y) * 2f < size.y + other.size.y && Math.Abs(a.z - b.z) * 2f < size.z + other.size.z;
		}
	}

	public enum CollisionFlags
	{
		None = 0,
		Above = 2,
		Below = 4,
	}

	// Moves its object, stopped by the ground at y = 0.
	public class CharacterController : Component
	{
		public bool isGrounded;
		public CollisionFlags collisionFlags;

		public CollisionFlags Move(Vector3 motion)
		{
			Vector3 position = transform.position + motion;
			isGrounded = position.y <= 0f;
			position.y = Math.Max(position.y, 0f);
			collisionFlags = isGrounded ? CollisionFlags.Below : CollisionFlags.None;
			transform.position = position;
			return collisionFlags;
		}
	}
}
