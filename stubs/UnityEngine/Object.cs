// Stand-in for the engine's scene objects: Object, GameObject, Component, Transform, MonoBehaviour.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		/// <summary>The first component of the type on an object active in the scene, or null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (Component c in ActiveComponents())
				if (type.IsInstanceOfType(c))
					return c;
			return null;
		}

		/// <summary>The components of the objects active in hierarchy now.</summary>
		internal static IEnumerable<Component> ActiveComponents()
		{
			foreach (GameObject go in Engine.objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray())
						yield return c;
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();

		public int layer;
		public Transform transform { get; }

		/// <summary>
		/// The stub keeps activeSelf as a private field; Unity exposes activeSelf as a public
		/// property.
		/// </summary>
		bool activeSelf = true;

		/// <summary>A new object with a transform, in the loaded scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = (Transform)AddComponent(typeof(Transform));
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		/// <summary>
		/// The stub only records the flag and stops coroutines; Unity would also send OnDisable or
		/// OnEnable to the object's behaviours.
		/// </summary>
		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.StopInactive(transform);
		}

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return default;
		}

		public T GetComponentInChildren<T>()
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : default;
		}

		/// <summary>This object's and its active descendants' components of the type.</summary>
		public T[] GetComponentsInChildren<T>()
		{
			List<T> found = new List<T>();
			Collect(transform, found);
			return found.ToArray();
		}

		static void Collect<T>(Transform t, List<T> found)
		{
			if (!t.gameObject.activeInHierarchy)
				return;
			foreach (Component c in t.gameObject.components)
				if (c is T item)
					found.Add(item);
			for (int i = 0; i < t.childCount; i++)
				Collect(t.GetChild(i), found);
		}

		/// <summary>The active object of that name, or null.</summary>
		public static GameObject Find(string name) => Engine.objects.Find(go => go.name == name && go.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Renderer renderer => GetComponent<Renderer>();

		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Vector3 localPosition { get; set; } = Vector3.zero;
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = new Vector3(1f, 1f, 1f);

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];

		/// <summary>Setting it keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => parentTransform;
			// The stub keeps world position and rotation but leaves localScale as it was, so under
			// a scaled parent the world scale changes; Unity's parent setter also keeps world
			// scale.
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				parentTransform?.children.Remove(this);
				parentTransform = value;
				parentTransform?.children.Add(this);
				position = p;
				rotation = r;
				Engine.StopInactive(this);
			}
		}

		public Vector3 position
		{
			get => parentTransform == null ? localPosition : parentTransform.TransformPoint(localPosition);
			set => localPosition = parentTransform == null ? value : parentTransform.InverseTransformPoint(value);
		}

		public Quaternion rotation
		{
			get => parentTransform == null ? localRotation : parentTransform.rotation * localRotation;
			set => localRotation = parentTransform == null ? value : Quaternion.Inverse(parentTransform.rotation) * value;
		}

		public Vector3 lossyScale => parentTransform == null ? localScale : Vector3.Scale(parentTransform.lossyScale, localScale);

		/// <summary>Turns in local space.</summary>
		public void Rotate(Vector3 eulers) => localRotation = (localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z)).normalized;
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		/// <summary>
		/// TransformPoint and InverseTransformPoint are private here; Unity's are public.
		/// </summary>
		Vector3 TransformPoint(Vector3 p)
		{
			Vector3 inParent = localPosition + localRotation * Vector3.Scale(localScale, p);
			return parentTransform == null ? inParent : parentTransform.TransformPoint(inParent);
		}

		Vector3 InverseTransformPoint(Vector3 world)
		{
			Vector3 inParent = parentTransform == null ? world : parentTransform.InverseTransformPoint(world);
			Vector3 v = Quaternion.Inverse(localRotation) * (inParent - localPosition);
			return new Vector3(v.x / localScale.x, v.y / localScale.y, v.z / localScale.z);
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken, started;
		internal readonly List<Engine.Routine> routines = new List<Engine.Routine>();

		/// <summary>Runs the body at once up to its first yield.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Routine r = new Engine.Routine { body = routine };
			routines.Add(r);
			Engine.Advance(this, r);
		}

		/// <summary>
		/// Both StartCoroutine overloads return nothing in this stub, where Unity returns a
		/// Coroutine handle.
		/// </summary>
		public void StartCoroutine(string methodName) =>
			StartCoroutine((IEnumerator)Engine.Message(GetType(), methodName, 0).Invoke(this, null));
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
