// Stand-in for the Unity engine's objects and components (UnityEngine namespace), not the engine:
// only the members that src/ calls, plus the few the example's host needs. Nothing is rendered.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only a GameObject can be copied here: any other Object fails the cast, unlike Unity,
			// which also clones components and assets.
			return ((GameObject)original).Copy(position, rotation);
		}

		public static void Destroy(Object obj)
		{
			GameObject go = obj as GameObject;
			// Only GameObjects are removed here, and a component passed in stays; in Unity,
			// Destroy also removes a component from its object.
			if (go != null) PlayerLoop.Remove(go);
		}

		public override string ToString() { return name; }

		// As in Unity, a destroyed GameObject equals null.
		static bool Dead(Object o) { return ReferenceEquals(o, null) || o is GameObject go && go.destroyed; }
		public static bool operator ==(Object a, Object b) { return Dead(a) || Dead(b) ? Dead(a) && Dead(b) : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object o) { return base.Equals(o); }
		public override int GetHashCode() { return base.GetHashCode(); }
	}

	// A prefab is a GameObject kept out of the scene: never found, never updated.
	public class GameObject : Object
	{
		public string tag = "Untagged";
		public int layer;
		public bool active = true;
		internal bool destroyed;
		internal readonly bool prefab;
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name, bool prefab = false)
		{
			this.name = name;
			this.prefab = prefab;
			AddComponent<Transform>();
			if (!prefab) PlayerLoop.scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = (T)RuntimeHelpers.GetUninitializedObject(typeof(T));
			PlayerLoop.Construct(c);
			return (T)Add(c);
		}

		Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (active && !prefab) PlayerLoop.Call(c, "Awake");
			return c;
		}

		// Works on inactive objects too.
		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
				if (type.IsInstanceOfType(c)) return c;
			return null;
		}

		public T GetComponent<T>() where T : Component { return (T)GetComponent(typeof(T)); }

		public Component[] GetComponents(Type type) { return components.FindAll(type.IsInstanceOfType).ToArray(); }

		public Transform transform { get { return (Transform)components[0]; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		// No hierarchy here, so the same as setting active.
		public void SetActiveRecursively(bool state) { active = state; }

		public static GameObject Find(string name)
		{
			return PlayerLoop.scene.Find(g => g.active && g.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// An undefined tag gives null here, the same as a tag no object carries; Unity throws
			// an exception for an undefined tag.
			return PlayerLoop.scene.Find(g => g.active && g.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return PlayerLoop.scene.FindAll(g => g.active && g.tag == tag).ToArray();
		}

		// Reaches public and private methods of every script on an active object.
		public void SendMessage(string methodName, object value = null)
		{
			if (!active || destroyed) return;
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour) PlayerLoop.Call(c, methodName, value);
		}

		internal GameObject Copy(Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject(name + "(Clone)") { tag = tag, layer = layer };
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			for (int i = 1; i < components.Count; i++)
				copy.Add(components[i].Clone());
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public Component GetComponent(Type type) { return gameObject.GetComponent(type); }

		internal Component Clone()
		{
			Component c = (Component)MemberwiseClone();
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null) mb.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { Debug.Log(message); }

		public void StartCoroutine(System.Collections.IEnumerator routine) { PlayerLoop.StartCoroutine(this, routine); }
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Quaternion localRotation { get { return rotation; } set { rotation = value; } }
		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public void Rotate(Vector3 eulerAngles) { rotation = rotation * Quaternion.Euler(eulerAngles); }
		public void Translate(float x, float y, float z) { position = position + rotation * new Vector3(x, y, z); }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public RigidbodyConstraints constraints;
		public float drag;

		/// <summary>
		/// Velocity changes at once by force times fixedDeltaTime, as if the mass were 1; Unity's
		/// default force mode divides by the body's mass and applies the force at the next physics
		/// step.
		/// </summary>
		public void AddForce(Vector3 force) { velocity = velocity + force * Time.fixedDeltaTime; }

		// One physics step: no gravity, no collision; slowed by drag and at rest below 0.1.
		internal void Step(float dt)
		{
			Vector3 move = velocity * dt;
			if ((constraints & RigidbodyConstraints.FreezePositionY) != 0) move.y = 0;
			transform.position = transform.position + move;
			velocity = velocity * Math.Max(0f, 1f - drag * dt);
			if (velocity.magnitude < 0.1f) velocity = Vector3.zero;
		}
	}

	// An axis-aligned box of the given size around its object.
	public class Collider : Component
	{
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Hit(Ray ray, out float distance)
		{
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, d = { ray.direction.x, ray.direction.y, ray.direction.z };
			Vector3 p = transform.position;
			float[] c = { p.x, p.y, p.z }, h = { size.x / 2, size.y / 2, size.z / 2 };
			float near = 0, far = float.MaxValue;
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(d[i]) < 1e-8f)
				{
					if (o[i] < c[i] - h[i] || o[i] > c[i] + h[i]) { distance = 0; return false; }
					continue;
				}
				float t1 = (c[i] - h[i] - o[i]) / d[i], t2 = (c[i] + h[i] - o[i]) / d[i];
				near = Math.Max(near, Math.Min(t1, t2));
				far = Math.Min(far, Math.Max(t1, t2));
			}
			distance = near;
			// A ray that starts inside the box hits it at distance 0, unlike Unity, whose raycasts
			// do not detect colliders they start inside.
			return near <= far;
		}
	}

	public class Collision
	{
		public Collision(GameObject other) { gameObject = other; }
		public GameObject gameObject { get; private set; }
	}

	public class AudioSource : Behaviour
	{
		/// <summary>
		/// Plays nothing, unlike Unity, which plays the source's clip.
		/// </summary>
		public void Play() { }
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
	}

	// A perspective camera through its transform; nothing is drawn.
	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		public static Camera main
		{
			get { GameObject go = GameObject.FindGameObjectWithTag("MainCamera"); return go == null ? null : go.camera; }
		}

		float tan { get { return (float)Math.Tan(fieldOfView * Math.PI / 360); } }
		float aspect { get { return (float)Screen.width / Screen.height; } }

		Vector3 View(Vector3 p)
		{
			return new Vector3((2 * p.x / Screen.width - 1) * tan * aspect, (2 * p.y / Screen.height - 1) * tan, 1);
		}

		public Ray ScreenPointToRay(Vector3 position) { return new Ray(transform.position, transform.rotation * View(position)); }

		public Vector3 ScreenToWorldPoint(Vector3 position) { return transform.position + transform.rotation * (View(position) * position.z); }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 l = transform.rotation.inverse * (position - transform.position);
			return new Vector3((l.x / l.z / (tan * aspect) + 1) * Screen.width / 2, (l.y / l.z / tan + 1) * Screen.height / 2, l.z);
		}
	}

	public class Material : Object { }
	public class Texture2D : Object { }
	public class PhysicMaterial : Object { }

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
