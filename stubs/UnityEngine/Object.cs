// Stand-in for the engine (UnityEngine): objects, their components and transforms, and the scene
// that holds them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		internal bool destroyed;

		/// <summary>A null or destroyed object tests false.</summary>
		public static implicit operator bool(Object o) => (object)o != null && !o.destroyed;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj) => Engine.destroys.Add(obj);

		public static void DontDestroyOnLoad(Object obj) => ((obj as Component)?.gameObject ?? (GameObject)obj).kept = true;

		/// <summary>Copies an object with its children into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		public string tag = "Untagged";
		public bool active = true;
		public readonly Transform transform;

		/// <summary>Joins the current scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());

		Component Add(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b)
			{
				Engine.Awaken(b);
			}
			return c;
		}

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);

		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);

		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public Camera camera => GetComponent<Camera>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>Finds an active object of the scene by name.</summary>
		public static GameObject Find(string name) => Engine.Scene().FirstOrDefault(g => g.name == name);

		public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Scene().Where(g => g.tag == tag).ToArray();

		internal GameObject Copy(Transform parent)
		{
			GameObject g = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
			g.transform.parent = parent;
			g.transform.localPosition = transform.localPosition;
			g.transform.localRotation = transform.localRotation;
			foreach (Component c in components.Where(c => !(c is Transform)))
			{
				g.Add((Component)c.Clone());
			}
			foreach (Transform child in transform.children)
			{
				child.gameObject.Copy(g.transform);
			}
			return g;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public AudioSource audio => gameObject.audio;
		public Renderer renderer => gameObject.renderer;
		public Camera camera => gameObject.camera;
		public Rigidbody rigidbody => gameObject.rigidbody;

		internal object Clone() => MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) => Debug.Log(message);

		/// <summary>Runs the routine up to its first yield; the frame loop carries it on.</summary>
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { owner = this, routine = routine };
			if (c.Step())
			{
				Engine.coroutines.Add(c);
			}
			return c;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;

		/// <summary>Goes on unless it waits for a request; false once the routine has ended.</summary>
		internal bool Step()
		{
			if (routine.Current is WWW w && !w.isDone)
			{
				return true;
			}
			return routine.MoveNext();
		}
	}

	public sealed class WaitForEndOfFrame
	{
	}

	/// <summary>A child follows its parent: its own position and rotation are kept relative to it.</summary>
	public sealed class Transform : Component
	{
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();
		public Vector3 localPosition;
		Quaternion local = Quaternion.identity;

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
				position = p;
				rotation = r;
			}
		}

		public Quaternion localRotation { get => local; set => local = value.normalized; }

		public Vector3 position
		{
			get => parent == null ? localPosition : parent.position + parent.rotation * localPosition;
			set => localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position);
		}

		public Quaternion rotation
		{
			get => parent == null ? local : parent.rotation * local;
			set => localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value.normalized;
		}

		public Vector3 localEulerAngles { get => local.eulerAngles; set => local = Quaternion.Euler(value); }

		public Vector3 forward => rotation * Vector3.forward;

		/// <summary>Setting it turns the object so that its right axis points along the value.</summary>
		public Vector3 right { get => rotation * Vector3.right; set => rotation = Quaternion.FromToRotation(Vector3.right, value); }

		public void Translate(Vector3 translation) => position += rotation * translation;

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));

		public void Rotate(Vector3 eulerAngles) => localRotation = local * Quaternion.Euler(eulerAngles);

		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		public Transform GetChild(int index) => children[index];
	}
}
