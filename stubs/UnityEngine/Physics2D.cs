// Stand-in for the Unity engine: vectors, 2D bodies, colliders and renderers. A physics step moves the
// bodies; collisions are not detected, the host sends them.
namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public enum RigidbodyConstraints2D
	{
		None,
		FreezePosition
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public bool isKinematic;
		public float gravityScale = 1f;
		public RigidbodyConstraints2D constraints;

		public Vector2 position => new Vector2(transform.position.x, transform.position.y);

		/// <summary>Gravity on a dynamic body, then the move by its velocity, unless its position is frozen.</summary>
		internal void Step(float deltaTime)
		{
			if (constraints == RigidbodyConstraints2D.FreezePosition)
				return;
			if (!isKinematic)
				velocity.y -= 9.81f * gravityScale * deltaTime;
			Vector3 at = transform.position;
			transform.position = new Vector3(at.x + velocity.x * deltaTime, at.y + velocity.y * deltaTime, at.z);
		}
	}

	public class Collider2D : Behaviour
	{
	}

	public class BoxCollider2D : Collider2D
	{
	}

	public class PolygonCollider2D : Collider2D
	{
	}

	public class Collision2D
	{
		public Collision2D(Collider2D collider)
		{
			this.collider = collider;
		}

		public Collider2D collider { get; }
	}

	public class SpriteRenderer : Component
	{
		public bool enabled = true;
	}
}
