// Stand-in for the Unity engine (UnityEngine): the player loop and the host's part of the engine.
// The scripts run as in the engine (Awake/OnEnable on creation, Start before the first Update,
// triggers, mouse messages, Update, coroutines, end-of-frame destruction, scene loads); the host
// (the example and the tests) builds the scenes, steps frames, moves the mouse and fires the
// animation events that clips would fire.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal float resumeAt;
		internal int frame;
		internal bool done;
	}

	public static class Host
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Object> toDestroy = new List<Object>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static int creatingAssets;
		static int deferring;
		static List<Component> deferred = new List<Component>();
		static Dictionary<string, Object> resources = new Dictionary<string, Object>();
		static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
		static HashSet<Renderer> visible = new HashSet<Renderer>();
		static GameObject mouseTarget;
		static bool pressed, pressNow, releaseNow;
		static Vector3 lastMouse;
		static string pendingScene;
		internal static int frame;
		static List<Action> later = new List<Action>();

		/// <summary>Runs an answer of an outside service in the next frame, as a network answer would come.</summary>
		internal static void Later(Action answer) { later.Add(answer); }

		/// <summary>Builds the scene with this name (or build index as text) when it is loaded.</summary>
		public static Action<string> LoadScene;
		/// <summary>Scene names by build index, as in the build settings.</summary>
		public static string[] SceneNames = new string[0];
		/// <summary>Every exception a script threw; the engine logs them and goes on.</summary>
		public static List<Exception> Errors = new List<Exception>();
		public static string DataPath = ".";
		public static SystemLanguage Language = SystemLanguage.English;

		/// <summary>Empties the engine: no objects, no assets, time and input back to zero.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				foreach (Component c in go.components) c.destroyed = true;
				go.destroyed = true;
			}
			objects.Clear(); toDestroy.Clear(); coroutines.Clear(); deferred.Clear(); resources.Clear();
			touching.Clear(); visible.Clear(); Errors.Clear(); later.Clear();
			deferring = creatingAssets = frame = 0;
			mouseTarget = null; pressed = pressNow = releaseNow = false; pendingScene = null;
			Input.mousePosition = lastMouse = Vector3.zero;
			Time.timeScale = 1; Time.deltaTime = Time.time = Time.timeSinceLevelLoad = 0;
			Application.loadedLevelName = "";
			Language = SystemLanguage.English;
			LoadScene = null;
		}

		/// <summary>Creates objects as a scene holds them: Awake and OnEnable run once all exist.</summary>
		public static void Scene(Action build)
		{
			deferring++;
			try { build(); }
			finally { deferring--; }
			if (deferring == 0) WakeDeferred();
		}

		/// <summary>Creates an asset (a prefab): never awake, never updated, only copied by Instantiate.</summary>
		public static GameObject Prefab(string name, Action<GameObject> build = null)
		{
			creatingAssets++;
			try { GameObject go = new GameObject(name); build?.Invoke(go); return go; }
			finally { creatingAssets--; }
		}

		/// <summary>Registers what Resources.Load returns for a path.</summary>
		public static void Register(string path, Object asset) { resources[path] = asset; }
		internal static Object Load(string path) { Object o; return resources.TryGetValue(path, out o) ? o : null; }

		/// <summary>Fires an animation event: the method by name on every script of the object.</summary>
		public static void Fire(GameObject go, string method, object arg = null)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour) Call(c, method, arg == null ? null : new object[] { arg });
		}

		// ---- input ----
		/// <summary>Presses the mouse at a world point; the next frame sends OnMouseDown.</summary>
		public static void Press(Vector3 world) { Input.mousePosition = Camera.main.WorldToScreenPoint(world); pressNow = true; }
		/// <summary>Moves the pointer to a world point.</summary>
		public static void MoveTo(Vector3 world) { Input.mousePosition = Camera.main.WorldToScreenPoint(world); }
		public static void Release() { releaseNow = true; }
		/// <summary>A press and a release at a world point, a frame each.</summary>
		public static void Tap(Vector3 world) { Press(world); Step(); Release(); Step(); }
		public static void Tap(GameObject go) { Tap(go.transform.position); }
		/// <summary>A press at one world point, a drag to another and a release there.</summary>
		public static void Drag(Vector3 from, Vector3 to)
		{
			Press(from); Step();
			MoveTo(Vector3.Lerp(from, to, 0.5f)); Step();
			MoveTo(to); Step();
			Release(); Step();
		}

		// ---- time ----
		public static void Step(float dt = 1 / 30f)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.timeSinceLevelLoad += Time.deltaTime;
			Time.time += Time.deltaTime;
			Time.realtime += dt;
			Input.NewFrame(lastMouse, pressNow, pressed && !releaseNow || pressNow, releaseNow);
			lastMouse = Input.mousePosition;
			foreach (Action answer in later.ToArray())
			{
				later.Remove(answer);
				try { answer(); }
				catch (Exception e) { Errors.Add(e); Console.Error.WriteLine(e); }
			}
			StartPending();
			Triggers();
			Mouse();
			foreach (Component c in Live())
				if (c is MonoBehaviour && ((MonoBehaviour)c).enabled && c.go.activeInHierarchy && !c.destroyed)
				{
					if (!((MonoBehaviour)c).started) { ((MonoBehaviour)c).started = true; Send(c, "Start"); }
					if (!c.destroyed && ((MonoBehaviour)c).enabled) Send(c, "Update");
				}
			// As in the engine, what the Update pass created starts within this frame, without an Update.
			StartPending();
			Resume(false);
			Visibility();
			Resume(true);
			DestroyPending();
			if (pendingScene != null) DoLoad();
		}

		/// <summary>Steps frames for the given seconds of game time.</summary>
		public static void Run(float seconds, float dt = 1 / 30f)
		{
			for (float t = 0; t < seconds; t += dt) Step(dt);
		}

		/// <summary>Steps frames until the condition holds; false if it never did within the frames.</summary>
		public static bool RunUntil(Func<bool> done, int maxFrames = 100000, float dt = 1 / 30f)
		{
			for (int i = 0; i < maxFrames; i++) { if (done()) return true; Step(dt); }
			return done();
		}

		// ---- creation and destruction ----
		internal static Component Attach(GameObject go, Type type)
		{
			if (type == typeof(RectTransform) && go.components.Count > 0 && !(go.components[0] is RectTransform))
			{
				Transform old = go.transform;
				RectTransform rt = new RectTransform { go = go };
				rt.m_LocalPosition = old.m_LocalPosition; rt.m_LocalScale = old.m_LocalScale;
				rt.m_Parent = old.m_Parent; rt.children = old.children;
				if (old.m_Parent != null) old.m_Parent.children[old.m_Parent.children.IndexOf(old)] = rt;
				foreach (Transform child in rt.children) child.m_Parent = rt;
				go.components[0] = rt;
				return rt;
			}
			// As in the engine, a text mesh brings the mesh renderer that draws it.
			if (type == typeof(TextMesh) && go.GetComponent<Renderer>() == null) Attach(go, typeof(MeshRenderer));
			Component c = (Component)Activator.CreateInstance(type, true);
			c.go = go;
			go.components.Add(c);
			if (go.IsAsset) return c;
			if (deferring > 0) deferred.Add(c);
			else if (go.activeInHierarchy) Wake(c);
			return c;
		}

		static void WakeDeferred()
		{
			List<Component> list = new List<Component>(deferred);
			deferred.Clear();
			foreach (Component c in list) if (!c.destroyed && !c.awoken && c.go.activeInHierarchy) c.awoken = true;
			foreach (Component c in list)
				if (!c.destroyed && c.awoken)
				{
					Send(c, "Awake");
					if (c is Behaviour && ((Behaviour)c).enabled && !c.destroyed) Send(c, "OnEnable");
				}
		}

		static void Wake(Component c)
		{
			c.awoken = true;
			Send(c, "Awake");
			if (c is Behaviour && ((Behaviour)c).enabled && !c.destroyed && c.go.activeInHierarchy) Send(c, "OnEnable");
		}

		internal static void ActiveChanged(GameObject go, bool wasActive)
		{
			bool now = go.activeInHierarchy;
			if (now == wasActive) return;
			List<Component> all = new List<Component>();
			Subtree(go, all);
			foreach (Component c in all)
			{
				if (now)
				{
					if (!c.awoken) Wake(c);
					else if (c is Behaviour && ((Behaviour)c).enabled) Send(c, "OnEnable");
				}
				else if (c.awoken)
				{
					if (c is Behaviour && ((Behaviour)c).enabled) Send(c, "OnDisable");
					coroutines.RemoveAll(r => r.owner == c);
				}
			}
		}

		static void Subtree(GameObject go, List<Component> all)
		{
			if (!go.activeSelf) return;
			all.AddRange(go.components);
			foreach (Transform t in go.transform.children.ToArray()) Subtree(t.gameObject, all);
		}

		internal static void DestroyPending()
		{
			while (toDestroy.Count > 0)
			{
				Object[] list = toDestroy.ToArray();
				toDestroy.Clear();
				foreach (Object o in list) DestroyNow(o);
			}
		}

		static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			GameObject go = o as GameObject;
			if (go != null)
			{
				foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
				foreach (Component c in go.components.ToArray()) if (!(c is Transform)) DestroyNow(c);
				go.destroyed = go.transform.destroyed = true;
				if (go.transform.m_Parent != null) go.transform.m_Parent.children.Remove(go.transform);
				objects.Remove(go);
				if (mouseTarget == go) mouseTarget = null;
				return;
			}
			Component comp = o as Component;
			// An asset (a texture) is only marked destroyed.
			if (comp == null) { o.destroyed = true; return; }
			if (comp is Transform && !comp.go.destroyed) { DestroyNow(comp.go); return; }
			if (comp.awoken && comp is Behaviour && ((Behaviour)comp).enabled && comp.go.activeInHierarchy) Send(comp, "OnDisable");
			if (comp.awoken) Send(comp, "OnDestroy");
			comp.destroyed = true;
			comp.go.components.Remove(comp);
			coroutines.RemoveAll(r => r.owner == comp);
			if (comp is Renderer) visible.Remove((Renderer)comp);
		}

		// ---- scene loading ----
		internal static void RequestLoad(string scene) { pendingScene = scene; }

		static void DoLoad()
		{
			string scene = pendingScene;
			pendingScene = null;
			foreach (GameObject go in objects.ToArray())
				if (!go.keepOnLoad && go.transform.parent == null) Object.Destroy(go);
			DestroyPending();
			touching.Clear();
			mouseTarget = null;
			Application.loadedLevelName = scene;
			Time.timeSinceLevelLoad = 0;
			if (LoadScene != null) Scene(() => LoadScene(scene));
		}

		// ---- cloning ----
		internal static Object Clone(Object original, Action<Transform> place)
		{
			GameObject source = original as GameObject ?? ((Component)original).gameObject;
			Dictionary<object, object> map = new Dictionary<object, object>();
			GameObject copy = null;
			deferring++;
			try
			{
				copy = CopyObject(source, map);
				copy.name = source.name + "(Clone)";
				copy.transform.m_Parent = null;
				if (place != null) place(copy.transform);
				foreach (KeyValuePair<object, object> pair in map) CopyFields(pair.Key, pair.Value, map);
			}
			finally { deferring--; }
			if (deferring == 0) WakeDeferred();
			return original is GameObject ? copy : (Object)map[original];
		}

		static GameObject CopyObject(GameObject source, Dictionary<object, object> map)
		{
			creatingAssets++;
			GameObject copy;
			try { copy = new GameObject(source.name); }
			finally { creatingAssets--; }
			copy.asset = false;
			copy.tag = source.tag; copy.layer = source.layer;
			copy.components.Clear();
			map[source] = copy;
			foreach (Component c in source.components)
			{
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.go = copy;
				copy.components.Add(n);
				map[c] = n;
			}
			Transform t = copy.transform, st = source.transform;
			t.m_LocalPosition = st.m_LocalPosition; t.m_LocalRotation = st.m_LocalRotation; t.m_LocalScale = st.m_LocalScale;
			foreach (Transform child in st.children)
			{
				GameObject cc = CopyObject(child.gameObject, map);
				cc.transform.m_Parent = t;
				t.children.Add(cc.transform);
			}
			objects.Add(copy);
			foreach (Component n in copy.components) if (!(n is Transform)) deferred.Add(n);
			return copy;
		}

		static void CopyFields(object from, object to, Dictionary<object, object> map)
		{
			if (from is GameObject)
			{
				GameObject f = (GameObject)from, t = (GameObject)to;
				typeof(GameObject).GetField("m_Active", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(t, f.activeSelf);
				return;
			}
			if (from is Transform) return;
			for (Type type = from.GetType(); type != typeof(Component) && type != null; type = type.BaseType)
				foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f))
					{
						object v = CopyValue(f.GetValue(from), map);
						if (v != Skip) f.SetValue(to, v);
					}
		}

		static bool Serialized(FieldInfo f)
		{
			if (f.IsDefined(typeof(NonSerializedAttribute), false) || f.IsInitOnly || f.IsLiteral) return false;
			if (typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
			// Any field declared in this assembly is copied, private ones included, whereas Unity
			// copies only public fields and those marked SerializeField.
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false) || f.DeclaringType.Assembly == typeof(Host).Assembly;
		}

		// A value the engine does not serialize: the copy keeps its own initial value.
		static readonly object Skip = new object();

		static object CopyValue(object v, Dictionary<object, object> map)
		{
			if (v == null || v is string || v.GetType().IsPrimitive || v.GetType().IsEnum) return v;
			object mapped;
			if (v is Object) return map.TryGetValue(v, out mapped) ? mapped : v;
			if (v is Array)
			{
				Array a = (Array)v;
				Array n = Array.CreateInstance(v.GetType().GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map), i);
				return n;
			}
			if (v is IList && v.GetType().IsGenericType)
			{
				IList n = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in (IList)v) n.Add(CopyValue(e, map));
				return n;
			}
			if (v is IDictionary)
			{
				IDictionary n = (IDictionary)Activator.CreateInstance(v.GetType());
				// Dictionaries are copied here with keys and values as they are, without mapping,
				// whereas Unity does not serialize dictionaries, so its copy keeps the initial
				// value.
				foreach (DictionaryEntry e in (IDictionary)v) n[e.Key] = e.Value;
				return n;
			}
			if (!v.GetType().IsValueType && v.GetType().IsDefined(typeof(SerializableAttribute), false))
			{
				object n = Activator.CreateInstance(v.GetType(), true);
				for (Type type = v.GetType(); type != null && type != typeof(object); type = type.BaseType)
					foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
						if (!f.IsDefined(typeof(NonSerializedAttribute), false)) f.SetValue(n, CopyValue(f.GetValue(v), map));
				return n;
			}
			return v.GetType().IsValueType || v.GetType().Assembly == typeof(Host).Assembly ? v : Skip;
		}

		// ---- messages ----
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static MethodInfo Method(Type type, string name)
		{
			MethodInfo m;
			if (methods.TryGetValue((type, name), out m)) return m;
			for (Type t = type; t != null && m == null; t = t.BaseType)
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (mi.Name == name) { m = mi; break; }
			methods[(type, name)] = m;
			return m;
		}

		/// <summary>Calls a message method by name, if the script has it; an exception is logged.</summary>
		internal static object Send(Component c, string message, params object[] args)
		{
			if (!(c is MonoBehaviour)) return null;
			return Call(c, message, args);
		}

		static object Call(Component c, string message, object[] args)
		{
			MethodInfo m = Method(c.GetType(), message);
			if (m == null) return null;
			if (m.GetParameters().Length == 0) args = null;
			try
			{
				object result = m.Invoke(c, args);
				if (result is IEnumerator && m.ReturnType == typeof(IEnumerator)) StartCoroutine((MonoBehaviour)c, (IEnumerator)result);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Errors.Add(e.InnerException);
				Console.Error.WriteLine(c.GetType().Name + "." + message + ": " + e.InnerException);
				return null;
			}
		}

		static void SendAll(GameObject go, string message, params object[] args)
		{
			foreach (Component c in go.components.ToArray()) if (!c.destroyed) Send(c, message, args);
		}

		static List<Component> Live()
		{
			List<Component> all = new List<Component>();
			foreach (GameObject go in objects.ToArray()) if (!go.destroyed) all.AddRange(go.components);
			return all;
		}

		static void StartPending()
		{
			foreach (Component c in Live())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && !mb.started && mb.awoken && mb.enabled && !mb.destroyed && mb.go.activeInHierarchy)
				{
					mb.started = true;
					Send(mb, "Start");
				}
			}
		}

		// ---- coroutines ----
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			// On an inactive object the routine is neither run nor kept, and a Coroutine still
			// comes back, whereas Unity logs an error there and returns null.
			if (!owner.go.activeInHierarchy) return co;
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		static void Advance(Coroutine co)
		{
			bool more;
			try { more = co.routine.MoveNext(); }
			catch (Exception e)
			{
				Errors.Add(e);
				Console.Error.WriteLine(co.owner.GetType().Name + " coroutine: " + e);
				more = false;
			}
			if (!more) { co.done = true; coroutines.Remove(co); return; }
			co.wait = co.routine.Current;
			co.frame = frame;
			if (co.wait is WaitForSeconds) co.resumeAt = Time.time + ((WaitForSeconds)co.wait).seconds;
		}

		static void Resume(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done || !coroutines.Contains(co) || co.owner.destroyed) continue;
				bool ready;
				if (co.wait is WaitForEndOfFrame) ready = endOfFrame;
				else if (endOfFrame) ready = false;
				else if (co.wait is WaitForSeconds) ready = Time.time >= co.resumeAt;
				else if (co.wait is Coroutine) ready = ((Coroutine)co.wait).done;
				else ready = co.frame < frame;
				if (ready) Advance(co);
			}
		}

		// ---- physics: triggers between overlapping enabled colliders ----
		static List<Collider2D> Colliders()
		{
			List<Collider2D> all = new List<Collider2D>();
			foreach (GameObject go in objects)
				if (!go.destroyed && go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider2D && ((Collider2D)c).enabled && !c.destroyed) all.Add((Collider2D)c);
			return all;
		}

		static void Triggers()
		{
			List<Collider2D> all = Colliders();
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++)
				for (int j = i + 1; j < all.Count; j++)
					if (all[i].go != all[j].go && all[i].bounds.Intersects(all[j].bounds)) now.Add((all[i], all[j]));
			foreach (var pair in now)
			{
				string msg = touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
				Pair(pair, msg);
			}
			foreach (var pair in touching)
				if (!now.Contains(pair) && Usable(pair.Item1) && Usable(pair.Item2)) Pair(pair, "OnTriggerExit2D");
			touching = now;
		}

		static bool Usable(Collider2D c) { return !c.destroyed && c.enabled && c.go.activeInHierarchy; }

		static void Pair((Collider2D, Collider2D) pair, string msg)
		{
			if (Usable(pair.Item1) && Usable(pair.Item2)) SendAll(pair.Item1.go, msg, pair.Item2);
			if (Usable(pair.Item1) && Usable(pair.Item2)) SendAll(pair.Item2.go, msg, pair.Item1);
		}

		internal static RaycastHit2D Cast(Vector2 origin, Vector2 direction, float distance, int layerMask)
		{
			RaycastHit2D best = new RaycastHit2D();
			float bestT = float.MaxValue;
			foreach (Collider2D c in Colliders())
			{
				if ((layerMask & (1 << c.go.layer)) == 0) continue;
				Bounds b = c.bounds;
				float t;
				if (b.Contains(origin)) t = 0;
				else if (direction.x == 0 && direction.y == 0) continue;
				else if (!Slab(origin, direction, b, out t) || t > distance) continue;
				// Equally near hits go to the collider nearest the camera.
				if (t < bestT || t == bestT && c.transform.position.z < best.transform.position.z)
				{
					bestT = t;
					best = new RaycastHit2D(c);
				}
			}
			return best;
		}

		static bool Slab(Vector2 o, Vector2 d, Bounds b, out float hit)
		{
			float tmin = 0, tmax = float.MaxValue;
			hit = 0;
			float[] os = { o.x, o.y }, ds = { d.x, d.y }, mins = { b.min.x, b.min.y }, maxs = { b.max.x, b.max.y };
			for (int i = 0; i < 2; i++)
			{
				if (ds[i] == 0) { if (os[i] < mins[i] || os[i] > maxs[i]) return false; continue; }
				float t1 = (mins[i] - os[i]) / ds[i], t2 = (maxs[i] - os[i]) / ds[i];
				tmin = Math.Max(tmin, Math.Min(t1, t2));
				tmax = Math.Min(tmax, Math.Max(t1, t2));
			}
			hit = tmin;
			return tmin <= tmax;
		}

		// ---- mouse messages to the collider under the pointer ----
		static void Mouse()
		{
			// Only OnMouseDown, OnMouseDrag and OnMouseUp are sent, whereas Unity also sends
			// OnMouseEnter, OnMouseOver, OnMouseExit and OnMouseUpAsButton.
			if (Input.GetMouseButtonDown(0))
			{
				pressed = true;
				pressNow = false;
				mouseTarget = Pick(Camera.main.ScreenToWorldPoint(Input.mousePosition));
				if (mouseTarget != null) SendAll(mouseTarget, "OnMouseDown");
			}
			else if (pressed && Input.GetMouseButton(0) && mouseTarget != null) SendAll(mouseTarget, "OnMouseDrag");
			if (Input.GetMouseButtonUp(0))
			{
				pressed = false;
				releaseNow = false;
				if (mouseTarget != null && !mouseTarget.destroyed) SendAll(mouseTarget, "OnMouseUp");
				mouseTarget = null;
			}
		}

		static GameObject Pick(Vector2 point)
		{
			GameObject best = null;
			foreach (Collider2D c in Colliders())
				// Nearest the camera; of equally near ones, the last created (drawn on top).
				if (c.go.layer != 2 && c.bounds.Contains(point) && (best == null || c.transform.position.z <= best.transform.position.z))
					best = c.go;
			return best;
		}

		// ---- OnBecameVisible / OnBecameInvisible against the main camera ----
		static void Visibility()
		{
			Camera cam = Camera.main;
			if (cam == null) return;
			Bounds view = cam.View();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.destroyed) continue;
				Renderer r = go.GetComponent<Renderer>();
				if (r == null) continue;
				bool now = r.enabled && go.activeInHierarchy && r.bounds.Intersects(view);
				if (now == visible.Contains(r)) continue;
				if (now) visible.Add(r); else visible.Remove(r);
				SendAll(go, now ? "OnBecameVisible" : "OnBecameInvisible");
			}
		}
	}
}
