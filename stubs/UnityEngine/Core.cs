// Stand-in for the Unity engine (UnityEngine): objects, game objects, components and transforms,
// kept in memory. Destroy takes effect at the end of the frame, a destroyed object equals null,
// Instantiate deep-copies a game object with its components' fields and its children.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		[NonSerialized] internal bool pendingDestroy;
		[SerializeField] string m_Name = "";

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		public static bool operator ==(Object x, Object y)
		{
			bool xNull = (object)x == null || x.destroyed;
			bool yNull = (object)y == null || y.destroyed;
			if (xNull || yNull) return xNull && yNull;
			return ReferenceEquals(x, y);
		}
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object o) { return o != null; }
		public override bool Equals(object o) { return o is Object ? this == (Object)o : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Only the name is returned here; Unity's ToString adds the type in parentheses after the
		/// name.
		/// </summary>
		public override string ToString() { return name; }

		/// <summary>Destroys the object at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if ((object)obj == null || obj.destroyed || obj.pendingDestroy) return;
			obj.pendingDestroy = true;
			Host.toDestroy.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			// A child object marks its root here, whereas Unity applies DontDestroyOnLoad only to
			// root game objects and otherwise warns and keeps nothing.
			if (go != null) go.transform.root.gameObject.keepOnLoad = true;
		}

		public static Object Instantiate(Object original) { return Host.Clone(original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Host.Clone(original, t => { t.position = position; t.rotation = rotation; });
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal List<Component> components = new List<Component>();
		[NonSerialized] internal bool keepOnLoad;
		[NonSerialized] internal bool asset;
		[SerializeField] bool m_Active = true;
		public string tag = "Untagged";
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			asset = Host.creatingAssets > 0;
			Host.Attach(this, typeof(Transform));
			if (!asset) Host.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return m_Active; } }
		public bool activeInHierarchy
		{
			get { return m_Active && !asset && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		internal bool IsAsset { get { return transform.root.gameObject.asset; } }

		public void SetActive(bool value)
		{
			if (value == m_Active) return;
			bool was = activeInHierarchy;
			m_Active = value;
			Host.ActiveChanged(this, was);
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components) if (c is T && !c.destroyed) return (T)c;
			return null;
		}
		public T AddComponent<T>() where T : Component { return (T)Host.Attach(this, typeof(T)); }
		public Component AddComponent(Type type) { return Host.Attach(this, type); }
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c) && !c.destroyed) return c;
			return null;
		}
		public T[] GetComponents<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (Component c in components) if (c is T && !c.destroyed) found.Add((T)c);
			return found.ToArray();
		}
		public T GetComponentInChildren<T>() where T : Component
		{
			T[] all = GetComponentsInChildren<T>();
			return all.Length > 0 ? all[0] : null;
		}
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>();
			Collect(this, found);
			return found.ToArray();
		}
		static void Collect<T>(GameObject go, List<T> found) where T : Component
		{
			if (!go.activeInHierarchy && !go.IsAsset) return;
			foreach (Component c in go.components) if (c is T && !c.destroyed) found.Add((T)c);
			foreach (Transform child in go.transform.children) Collect(child.gameObject, found);
		}
		public T GetComponentInParent<T>() where T : Component
		{
			// Inactive parents are searched here too, whereas Unity's GetComponentInParent skips
			// components on inactive game objects.
			for (Transform t = transform; t != null; t = t.parent)
			{
				T c = t.gameObject.GetComponent<T>();
				if (c != null) return c;
			}
			return null;
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }

		/// <summary>The first active game object with this name.</summary>
		public static GameObject Find(string name)
		{
			// The name is matched exactly, so a path with slashes finds no object unless its own
			// name holds the slashes; Unity's Find also takes such a path through the hierarchy.
			foreach (GameObject go in Host.objects)
				if (!go.destroyed && go.name == name && go.activeInHierarchy) return go;
			return null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			// A tag that no object carries gives an empty array here whether or not it is defined,
			// unlike Unity, which throws for an undefined tag.
			foreach (GameObject go in Host.objects)
				if (!go.destroyed && go.tag == tag && go.activeInHierarchy) found.Add(go);
			return found.ToArray();
		}
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject go;
		[NonSerialized] internal bool awoken;

		public GameObject gameObject { get { return go; } }
		public Transform transform { get { return go.transform; } }
		public override string name { get { return go.name; } set { go.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }

		public T GetComponent<T>() where T : Component { return go.GetComponent<T>(); }
		public T GetComponentInChildren<T>() where T : Component { return go.GetComponentInChildren<T>(); }
		public T[] GetComponentsInChildren<T>() where T : Component { return go.GetComponentsInChildren<T>(); }
		public T GetComponentInParent<T>() where T : Component { return go.GetComponentInParent<T>(); }

		// The engine's shortcuts of Unity 4.
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }
		public Light light { get { return GetComponent<Light>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
	}

	public class Behaviour : Component
	{
		[SerializeField] bool m_Enabled = true;

		/// <summary>Enabling or disabling sends OnEnable or OnDisable while the object is active.</summary>
		public bool enabled
		{
			get { return m_Enabled; }
			set
			{
				if (value == m_Enabled) return;
				m_Enabled = value;
				if (awoken && !destroyed && go.activeInHierarchy) Host.Send(this, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartCoroutine(this, routine); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Host.Method(GetType(), methodName);
			object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
			return StartCoroutine((IEnumerator)m.Invoke(this, args));
		}
		public void StopAllCoroutines() { Host.coroutines.RemoveAll(c => c.owner == this); }
		public static void print(object message) { Debug.Log(message); }
	}

	public class Transform : Component
	{
		[SerializeField] internal Vector3 m_LocalPosition;
		[SerializeField] internal Quaternion m_LocalRotation = Quaternion.identity;
		[SerializeField] internal Vector3 m_LocalScale = Vector3.one;
		[NonSerialized] internal Transform m_Parent;
		[NonSerialized] internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return m_Parent; }
			set { SetParent(value, true); }
		}
		public void SetParent(Transform p, bool worldPositionStays)
		{
			Vector3 pos = position; Quaternion rot = rotation;
			if (m_Parent != null) m_Parent.children.Remove(this);
			m_Parent = p;
			if (p != null) p.children.Add(this);
			// Only world position and rotation are kept, whereas Unity's SetParent with
			// worldPositionStays also adjusts the local scale so the world scale stays.
			if (worldPositionStays) { position = pos; rotation = rot; }
		}
		public Transform root { get { return m_Parent == null ? this : m_Parent.root; } }

		public Vector3 localPosition { get { return m_LocalPosition; } set { m_LocalPosition = value; } }
		public Vector3 localScale { get { return m_LocalScale; } set { m_LocalScale = value; } }
		public Vector3 lossyScale
		{
			get { return m_Parent == null ? m_LocalScale : Vector3.Scale(m_Parent.lossyScale, m_LocalScale); }
		}

		public Vector3 position
		{
			get
			{
				if (m_Parent == null) return m_LocalPosition;
				return m_Parent.position + m_Parent.rotation * Vector3.Scale(m_Parent.lossyScale, m_LocalPosition);
			}
			set
			{
				if (m_Parent == null) { m_LocalPosition = value; return; }
				Vector3 v = Quaternion.Inverse(m_Parent.rotation) * (value - m_Parent.position);
				Vector3 s = m_Parent.lossyScale;
				m_LocalPosition = new Vector3(Div(v.x, s.x), Div(v.y, s.y), Div(v.z, s.z));
			}
		}
		static float Div(float a, float b) { return b == 0 ? 0 : a / b; }

		public Quaternion rotation
		{
			get { return m_Parent == null ? m_LocalRotation : m_Parent.rotation * m_LocalRotation; }
			set { m_LocalRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}
		public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }

		/// <summary>Moves along the object's own axes.</summary>
		public void Translate(Vector3 translation) { position = position + rotation * translation; }
		public void Rotate(Vector3 eulerAngles) { m_LocalRotation = m_LocalRotation * Quaternion.Euler(eulerAngles); }
	}

	public sealed class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage(AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute { }
}
