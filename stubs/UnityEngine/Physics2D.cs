// Stand-in for UnityEngine's 2D physics: colliders, Rigidbody2D and Collision2D.
// Bodies move by velocity and gravity and land on colliders without a body; overlaps send the trigger and collision messages (see EngineHost.Physics).
namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		public bool isTrigger;
		public Vector2 offset;

		public Rigidbody2D attachedRigidbody
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
				{
					Rigidbody2D rb = t.GetComponent<Rigidbody2D>();
					if (rb != null)
						return rb;
				}
				return null;
			}
		}

		internal Vector3 Center { get { return transform.position + (Vector3)offset; } }

		internal virtual Vector2 HalfExtents { get { return Vector2.zero; } }
	}

	public class CircleCollider2D : Collider2D
	{
		public float radius = 0.5f;

		internal override Vector2 HalfExtents { get { return new Vector2(radius, radius); } }
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);

		internal override Vector2 HalfExtents { get { return new Vector2(size.x / 2, size.y / 2); } }
	}

	public class Rigidbody2D : Component
	{
		public float gravityScale = 1;
		[System.NonSerialized]
		public Vector2 velocity;

		public void AddForce(Vector2 force)
		{
			velocity = velocity + force * Time.fixedDeltaTime;
		}
	}

	public class Collision2D
	{
		public Collider2D collider { get; internal set; }
		public GameObject gameObject { get { return collider.gameObject; } }
	}
}
