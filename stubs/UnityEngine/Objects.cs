// Stand-in for the Unity engine (4.x API): objects, components and the script lifecycle.
// Only what the game's scripts call, plus what Host needs to drive them.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// Objects, components and the script lifecycle, all kept in Host's world. Instantiate here
	/// takes only a GameObject, while Unity also clones a single component.
	/// </summary>
	public class Object
	{
		public string name { get; set; }

		internal Object Copy() { return (Object)MemberwiseClone(); }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var source = (GameObject)original;
			var map = new Dictionary<object, object>();
			GameObject copy = source.CloneTree(null, map);
			foreach (object made in map.Values)
				if (made is Component c)
					foreach (FieldInfo f in Host.Fields(c.GetType()))
					{
						object value = f.GetValue(c);
						if (value != null && map.TryGetValue(value, out object mapped)) f.SetValue(c, mapped);
					}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			if (Host.sceneLoaded && copy.activeInHierarchy) Host.Activate(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			// Only whole GameObjects can be destroyed here, because Host casts each destroyed
			// object to a GameObject at the end of the frame. Unity can also destroy a single
			// component.
			Host.destroyed.Add(obj);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;

		public string tag = "Untagged";
		public int layer;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Host.world.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T();
			c.gameObject = this;
			components.Add(c);
			if (Host.sceneLoaded && activeInHierarchy && c is MonoBehaviour m) Host.Wake(m);
			return c;
		}

		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy && Host.sceneLoaded) Host.Activate(this);
		}

		/// <summary>Calls the named method, private too, on this object's scripts, as animation events and trigger contacts do.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			if (!activeInHierarchy) return;
			bool received = false;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour m) received |= Host.Call(m, methodName, value);
			// Unity logs an error when no script receives the message; this stub throws instead.
			if (!received) throw new System.MissingMethodException("SendMessage " + methodName + " has no receiver on " + name);
		}

		public static GameObject Find(string name)
		{
			return Host.world.Find(g => g.name == name && g.activeInHierarchy);
		}

		internal GameObject CloneTree(Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject(name) { tag = tag, layer = layer, active = active };
			copy.transform.position = transform.position;
			copy.transform.localScale = transform.localScale;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			map[this] = copy;
			map[transform] = copy.transform;
			foreach (Component c in components)
			{
				if (c is Transform) continue;
				var made = (Component)c.Copy();
				made.gameObject = copy;
				if (made is MonoBehaviour m) m.awoken = m.started = false;
				if (made is Animator a) a.triggers = new List<string>();
				copy.components.Add(made);
				map[c] = made;
			}
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.CloneTree(copy.transform, map);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public Renderer renderer { get { return gameObject.renderer; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public ParticleSystem particleSystem { get { return gameObject.GetComponent<ParticleSystem>(); } }

		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Unity calls OnEnable or OnDisable when this changes. Here it is a plain flag, and
		/// SetActive(false) also calls no OnDisable.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time)
		{
			Host.invokes.Add((this, methodName, Time.time + time));
		}

		public void StartCoroutine(IEnumerator routine)
		{
			Host.Resume(this, routine);
		}
	}

	public class Transform : Component
	{
		Vector3 place;
		Transform up;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.identity;

		/// <summary>World position; children move with it.</summary>
		public Vector3 position
		{
			get { return place; }
			set
			{
				Vector3 delta = value - place;
				place = value;
				foreach (Transform child in children) child.position = child.position + delta;
			}
		}

		/// <summary>Setting it keeps the world position.</summary>
		public Transform parent
		{
			get { return up; }
			set
			{
				if (up != null) up.children.Remove(this);
				up = value;
				if (up != null) up.children.Add(this);
			}
		}

		public Transform GetChild(int index) { return children[index]; }
	}
}
