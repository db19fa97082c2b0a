// Stand-in for the Unity engine: the built-in components that the game's scripts use.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object { }

	public class Collider2D : Behaviour
	{
		internal virtual Vector2 extent { get { return new Vector2(0, 0); } }

		/// <summary>World box from the position and the size; empty while the collider is off or inactive.</summary>
		public Bounds bounds
		{
			get
			{
				if (!enabled || !gameObject.activeInHierarchy) return new Bounds();
				return new Bounds(new Vector2(transform.position.x, transform.position.y), extent);
			}
		}
	}

	public class BoxCollider2D : Collider2D
	{
		public Vector2 size = new Vector2(1, 1);
		internal override Vector2 extent { get { return size; } }
	}

	public enum ForceMode2D { Impulse }

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;

		/// <summary>The scripts only give impulses: the velocity takes the force at once.</summary>
		public void AddForce(Vector2 force, ForceMode2D mode)
		{
			velocity = new Vector2(velocity.x + force.x, velocity.y + force.y);
		}
	}

	public class Animator : Behaviour
	{
		public float speed = 1;
		/// <summary>Read back by the driver: the triggers set, in order.</summary>
		public List<string> triggers = new List<string>();

		public void SetTrigger(string name) { triggers.Add(name); }
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public class ParticleSystem : Component { }
}
