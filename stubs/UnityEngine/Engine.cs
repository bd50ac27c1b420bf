// Stand-in for the Unity player loop: the host's side of the engine (used only by examples/Play and the tests).
// It registers scene builders, loads scenes (Awake/OnEnable in build order), runs frames (Start, FixedUpdate,
// Update, coroutines, tweens, 2D triggers), sends the application messages and resets everything.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineHost
	{
		public const float FrameTime = 0.02f;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static List<Coroutine> coroutines = new List<Coroutine>();
		internal static AsyncOperation pendingLoad;
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();
		static List<(FieldInfo, object)> initialStatics;
		static bool building;
		static int frame;

		public static readonly List<Exception> errors = new List<Exception>();
		public static string sceneName { get; private set; }

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		// Everything back to a fresh start: no scene, empty prefs, clock 0, the scripts' statics as at start-up.
		public static void Reset()
		{
			if (initialStatics == null)
				initialStatics = SnapshotStatics();
			foreach (var (field, value) in initialStatics)
				field.SetValue(null, value is IList list ? CopyList(list) : Fresh(value));
			Clear();
			pendingLoad = null;
			sceneName = null;
			scenes.Clear();
			errors.Clear();
			PlayerPrefs.values = new Dictionary<string, string>();
			PlayerPrefs.path = null;
			Application.openedURLs.Clear();
			Time.now = 0;
			Time.frameDelta = 0;
			Time.timeScale = 1;
			Random.InitState(0);
			Input.mousePosition = Vector3.zero;
			Input.lastMouse = Vector3.zero;
			Array.Clear(Input.held);
			Array.Clear(Input.down);
			Array.Clear(Input.up);
			frame = 0;
		}

		public static void LoadPrefs(string file)
		{
			PlayerPrefs.Load(file);
		}

		public static void LoadScene(string name)
		{
			Action build;
			if (!scenes.TryGetValue(name, out build))
				throw new ArgumentException("No scene named " + name);
			UnloadScene();
			sceneName = name;
			building = true;
			int first = objects.Count;
			try
			{
				build();
			}
			finally
			{
				building = false;
			}
			foreach (GameObject go in objects.GetRange(first, objects.Count - first))
				if (go.transform.parent == null && go.activeInHierarchy)
					Wake(go);
		}

		static void UnloadScene()
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.awoken && b.isEnabled && b.gameObject.activeInHierarchy)
					SendDisable(b);
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.awoken)
					Send(b, "OnDestroy");
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
				foreach (Component c in go.components)
					c.destroyed = true;
			}
			Clear();
		}

		static void Clear()
		{
			foreach (Coroutine c in coroutines)
				c.done = true;
			objects = new List<GameObject>();
			behaviours = new List<MonoBehaviour>();
			coroutines = new List<Coroutine>();
			contacts = new HashSet<(Collider2D, Collider2D)>();
			DG.Tweening.Tweener.KillAll();
		}

		public static void Step()
		{
			frame++;
			Time.frameDelta = FrameTime * Time.timeScale;
			Time.now += Time.frameDelta;
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (!b.started && b.awoken && b.isEnabled && b.gameObject.activeInHierarchy)
				{
					b.started = true;
					Send(b, "Start");
				}
			// FixedUpdate runs exactly once per frame here and bodies move by the scaled frame
			// time; Unity runs it as many times as fixed steps fit, so at timeScale 2 with the
			// default 0.02 s step it runs twice per frame.
			ForEachRunning("FixedUpdate");
			MoveBodies();
			ForEachRunning("Update");
			RunCoroutines();
			DG.Tweening.Tweener.UpdateAll(Time.deltaTime);
			Physics();
			Array.Clear(Input.down);
			Array.Clear(Input.up);
			Input.lastMouse = Input.mousePosition;
			if (pendingLoad != null && pendingLoad.allowSceneActivation)
			{
				AsyncOperation op = pendingLoad;
				pendingLoad = null;
				LoadScene(op.sceneName);
			}
		}

		public static void Run(float seconds)
		{
			int frames = (int)Math.Round(seconds / FrameTime);
			for (int i = 0; i < frames; i++)
				Step();
		}

		public static void Quit()
		{
			SendToAll("OnApplicationQuit");
		}

		public static void Pause(bool paused)
		{
			SendToAll("OnApplicationPause", paused);
		}

		public static void Focus(bool focused)
		{
			SendToAll("OnApplicationFocus", focused);
		}

		public static void Mouse(string action, float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			if (action == "down")
			{
				Input.held[0] = true;
				Input.down[0] = true;
			}
			else if (action == "up")
			{
				Input.held[0] = false;
				Input.up[0] = true;
			}
		}

		static void SendToAll(string message, params object[] args)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.awoken && b.gameObject.activeInHierarchy)
					Send(b, message, args);
		}

		static void ForEachRunning(string message)
		{
			foreach (MonoBehaviour b in behaviours.ToArray())
				if (b.started && b.isEnabled && !b.destroyed && b.gameObject.activeInHierarchy)
					Send(b, message);
		}

		// Unity calls the message methods by name, whatever their access.
		internal static object Send(MonoBehaviour target, string message, params object[] args)
		{
			MethodInfo m = FindMessage(target.GetType(), message, args.Length);
			if (m == null)
				return null;
			try
			{
				object result = m.Invoke(target, args);
				if (result is IEnumerator routine)
					StartCoroutine(target, routine);
				return result;
			}
			catch (TargetInvocationException e)
			{
				Log(e.InnerException);
				return null;
			}
		}

		static void SendEnable(MonoBehaviour b)
		{
			if (b.enableSent)
				return;
			b.enableSent = true;
			Send(b, "OnEnable");
		}

		static void SendDisable(MonoBehaviour b)
		{
			if (!b.enableSent)
				return;
			b.enableSent = false;
			Send(b, "OnDisable");
		}

		static MethodInfo FindMessage(Type type, string message, int argCount)
		{
			MethodInfo found;
			if (messages.TryGetValue((type, message), out found))
				return found;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == message && m.GetParameters().Length == argCount)
					{
						found = m;
						break;
					}
			messages[(type, message)] = found;
			return found;
		}

		static void Log(Exception e)
		{
			errors.Add(e);
			Console.Error.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
		}

		static void Wake(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour b)
				{
					if (!b.awoken)
					{
						b.awoken = true;
						Send(b, "Awake");
					}
					if (b.isEnabled && go.activeInHierarchy)
						SendEnable(b);
				}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeInHierarchy)
					Wake(child.gameObject);
		}

		static void Sleep(GameObject go)
		{
			foreach (Component c in go.components.ToArray())
				if (c is MonoBehaviour b && b.awoken)
				{
					foreach (Coroutine co in coroutines)
						if (co.owner == b)
							co.done = true;
					if (b.isEnabled)
						SendDisable(b);
				}
			foreach (Transform child in go.transform.children.ToArray())
				if (child.gameObject.activeSelf)
					Sleep(child.gameObject);
		}

		internal static void ActivationChanged(GameObject go, bool active)
		{
			if (building)
				return;
			if (active)
				Wake(go);
			else
				Sleep(go);
		}

		internal static void EnabledChanged(Behaviour behaviour)
		{
			if (building || !(behaviour is MonoBehaviour b) || !b.awoken || !b.gameObject.activeInHierarchy)
				return;
			if (b.isEnabled)
				SendEnable(b);
			else
				SendDisable(b);
		}

		internal static void ComponentAdded(Component c)
		{
			if (c is MonoBehaviour b)
			{
				behaviours.Add(b);
				if (!building && c.gameObject.activeInHierarchy)
				{
					b.awoken = true;
					Send(b, "Awake");
					if (b.isEnabled)
						SendEnable(b);
				}
			}
		}

		internal static void Cloned(GameObject root)
		{
			if (!building && root.activeInHierarchy)
				Wake(root);
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.activeInHierarchy)
			{
				Log(new InvalidOperationException("Coroutine couldn't be started because the game object '" + owner.gameObject.name + "' is inactive!"));
				return null;
			}
			Coroutine c = new Coroutine();
			c.owner = owner;
			c.stack.Push(routine);
			coroutines.Add(c);
			Advance(c);
			return c;
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToArray())
			{
				if (c.done || c.lastFrame == frame)
					continue;
				if (c.resumeAt > Time.now + 1e-9 || (c.waitingFor != null && !c.waitingFor.done))
					continue;
				Advance(c);
			}
			coroutines.RemoveAll(c => c.done);
		}

		static void Advance(Coroutine c)
		{
			c.lastFrame = frame;
			c.waitingFor = null;
			c.resumeAt = 0;
			while (c.stack.Count > 0)
			{
				IEnumerator top = c.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					Log(e);
					c.done = true;
					return;
				}
				if (c.done)
					return;
				if (!more)
				{
					c.stack.Pop();
					continue;
				}
				object current = top.Current;
				if (current is IEnumerator nested)
				{
					c.stack.Push(nested);
					continue;
				}
				// Any other yielded value resumes on the next frame's pass, so a yielded
				// WaitForEndOfFrame resumes a frame later than in Unity, which resumes it at the
				// end of the same frame.
				if (current is WaitForSeconds wait)
					c.resumeAt = Time.now + wait.seconds;
				else if (current is Coroutine other)
					c.waitingFor = other;
				return;
			}
			c.done = true;
		}

		static void MoveBodies()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.activeInHierarchy)
					continue;
				Rigidbody2D rb = go.GetComponent<Rigidbody2D>();
				if (rb == null)
					continue;
				// Only gravity is applied here, with no mass, drag or rotation, and a collision
				// only stops a falling body in Land; Unity's Rigidbody2D also pushes bodies apart
				// and applies drag.
				rb.velocity = rb.velocity + new Vector2(0, -9.81f) * (rb.gravityScale * Time.deltaTime);
				go.transform.position = go.transform.position + (Vector3)(rb.velocity * Time.deltaTime);
			}
		}

		// Overlap of two enabled colliders on active objects, one of them on a body, sends the enter and exit messages.
		static void Physics()
		{
			List<Collider2D> live = new List<Collider2D>();
			List<bool> body = new List<bool>();
			foreach (GameObject go in objects)
				if (go.activeInHierarchy)
					foreach (Component c in go.components)
						if (c is Collider2D col && col.isEnabled)
						{
							live.Add(col);
							body.Add(col.attachedRigidbody != null);
						}
			// Every pair is tested, without the layer collision matrix Unity applies.
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for (int i = 0; i < live.Count; i++)
				for (int j = i + 1; j < live.Count; j++)
				{
					Collider2D a = live[i], b = live[j];
					if ((!body[i] && !body[j]) || a.gameObject == b.gameObject)
						continue;
					if (Overlap(a, b))
					{
						now.Add((a, b));
						if (!a.isTrigger && !b.isTrigger && body[i] != body[j])
							Land(body[i] ? a : b, body[i] ? b : a);
					}
				}
			foreach (var pair in contacts)
				if (!now.Contains(pair) && (pair.Item1.isTrigger || pair.Item2.isTrigger))
				{
					Deliver(pair.Item1, "OnTriggerExit2D", pair.Item2);
					Deliver(pair.Item2, "OnTriggerExit2D", pair.Item1);
				}
			HashSet<(Collider2D, Collider2D)> before = contacts;
			contacts = now;
			// Only enter messages and trigger exits are sent here; Unity also sends
			// OnTriggerStay2D, OnCollisionStay2D and OnCollisionExit2D.
			foreach (var pair in now)
			{
				if (before.Contains(pair))
					continue;
				if (pair.Item1.isTrigger || pair.Item2.isTrigger)
				{
					Deliver(pair.Item1, "OnTriggerEnter2D", pair.Item2);
					Deliver(pair.Item2, "OnTriggerEnter2D", pair.Item1);
				}
				else
				{
					Deliver(pair.Item1, "OnCollisionEnter2D", new Collision2D { collider = pair.Item2 });
					Deliver(pair.Item2, "OnCollisionEnter2D", new Collision2D { collider = pair.Item1 });
				}
			}
		}

		// A body falling onto a collider without a body lands on it: it rests on the top and stops (no bounce, no slide).
		static void Land(Collider2D mover, Collider2D ground)
		{
			Rigidbody2D rb = mover.attachedRigidbody;
			if (rb.velocity.y >= 0 || mover.Center.y <= ground.Center.y)
				return;
			rb.transform.position = rb.transform.position + new Vector3(0, ground.Center.y + ground.HalfExtents.y + mover.HalfExtents.y - 0.001f - mover.Center.y, 0);
			rb.velocity = Vector2.zero;
		}

		static void Deliver(Collider2D to, string message, object arg)
		{
			if (to.destroyed || !to.gameObject.activeInHierarchy)
				return;
			foreach (Component c in to.gameObject.components.ToArray())
				if (c is MonoBehaviour b && b.awoken)
					Send(b, message, arg);
		}

		static bool Overlap(Collider2D a, Collider2D b)
		{
			Vector3 ca = a.Center, cb = b.Center;
			Vector2 ha = a.HalfExtents, hb = b.HalfExtents;
			if (a is CircleCollider2D && b is CircleCollider2D)
				return Vector3.Distance(new Vector3(ca.x, ca.y), new Vector3(cb.x, cb.y)) < ha.x + hb.x;
			if (a is CircleCollider2D || b is CircleCollider2D)
			{
				Vector3 circle = a is CircleCollider2D ? ca : cb, box = a is CircleCollider2D ? cb : ca;
				Vector2 half = a is CircleCollider2D ? hb : ha;
				float r = a is CircleCollider2D ? ha.x : hb.x;
				float dx = circle.x - Mathf.Clamp(circle.x, box.x - half.x, box.x + half.x);
				float dy = circle.y - Mathf.Clamp(circle.y, box.y - half.y, box.y + half.y);
				return dx * dx + dy * dy < r * r;
			}
			// Boxes are compared as axis-aligned rectangles; Unity's colliders also turn with
			// their transform.
			return Math.Abs(ca.x - cb.x) < ha.x + hb.x && Math.Abs(ca.y - cb.y) < ha.y + hb.y;
		}

		// Unity reloads the scripts' domain on each start: here their static fields go back to their first values.
		static List<(FieldInfo, object)> SnapshotStatics()
		{
			List<(FieldInfo, object)> list = new List<(FieldInfo, object)>();
			foreach (Type t in typeof(EngineHost).Assembly.GetTypes())
			{
				if (t.IsGenericTypeDefinition || t == typeof(EngineHost) || t.Namespace == "UnityEngine" || t.Namespace == "DG.Tweening")
					continue;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsLiteral || f.IsInitOnly || f.Name.Contains("<") && !f.Name.Contains("BackingField"))
						continue;
					object v = f.GetValue(null);
					list.Add((f, v is IList l ? CopyList(l) : v));
				}
			}
			return list;
		}

		// A service the scripts keep in a static (the store, analytics...) starts anew, as after a domain reload.
		static object Fresh(object value)
		{
			if (value == null || value is Object || value.GetType().Assembly != typeof(EngineHost).Assembly || value.GetType().GetConstructor(Type.EmptyTypes) == null)
				return value;
			return Activator.CreateInstance(value.GetType());
		}

		static IList CopyList(IList list)
		{
			if (list is Array a)
				return (Array)a.Clone();
			IList copy = (IList)Activator.CreateInstance(list.GetType());
			foreach (object o in list)
				copy.Add(o);
			return copy;
		}
	}

	// Instantiate: a copy of the object and its children; the copy's serialized fields keep their values, and
	// references to the original's own objects and components point at the copy's.
	internal static class Cloner
	{
		internal static GameObject Clone(GameObject source)
		{
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<(Component, Component)> pairs = new List<(Component, Component)>();
			GameObject root = Copy(source, null, map, pairs);
			foreach (var (from, to) in pairs)
				CopyFields(from, to, from.GetType(), map);
			EngineHost.Cloned(root);
			return root;
		}

		static GameObject Copy(GameObject source, Transform parent, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
		{
			GameObject go = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
			go.tag = source.tag;
			go.layer = source.layer;
			go.active = source.active;
			map[source] = go;
			map[source.transform] = go.transform;
			go.transform.parentTransform = parent;
			if (parent != null)
				parent.children.Add(go.transform);
			// Only the local position is copied; Unity's Instantiate also copies rotation and
			// scale.
			go.transform.localPosition = source.transform.localPosition;
			foreach (Component c in source.components)
			{
				if (c is Transform)
					continue;
				Component copy = (Component)Activator.CreateInstance(c.GetType());
				copy.gameObject = go;
				if (c is Behaviour b)
					((Behaviour)copy).isEnabled = b.isEnabled;
				go.components.Add(copy);
				if (copy is MonoBehaviour mb)
					EngineHost.behaviours.Add(mb);
				map[c] = copy;
				pairs.Add((c, copy));
			}
			foreach (Transform child in source.transform.children)
				Copy(child.gameObject, go.transform, map, pairs);
			return go;
		}

		static void CopyFields(object from, object to, Type type, Dictionary<Object, Object> map)
		{
			for (Type t = type; t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f))
						f.SetValue(to, CloneValue(f.GetValue(from), map));
		}

		static bool Serialized(FieldInfo f)
		{
			if (f.IsInitOnly || Attribute.IsDefined(f, typeof(NonSerializedAttribute)) || typeof(Delegate).IsAssignableFrom(f.FieldType))
				return false;
			return f.IsPublic || f.GetCustomAttribute<SerializeField>() != null;
		}

		static object CloneValue(object value, Dictionary<Object, Object> map)
		{
			if (value == null || value is string || value.GetType().IsValueType)
				return value;
			if (value is Object o)
			{
				Object mapped;
				return map.TryGetValue(o, out mapped) ? mapped : o;
			}
			if (value is Array array)
			{
				Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
				for (int i = 0; i < array.Length; i++)
					copy.SetValue(CloneValue(array.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType)
			{
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list)
					copy.Add(CloneValue(item, map));
				return copy;
			}
			if (Attribute.IsDefined(value.GetType(), typeof(SerializableAttribute)) && value.GetType().Assembly == typeof(Cloner).Assembly)
			{
				object copy = System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(value.GetType());
				CopyFields(value, copy, value.GetType(), map);
				return copy;
			}
			// A serialized field of a type Unity does not serialize, such as a dictionary, a class
			// without [Serializable] or one from another assembly, ends up sharing the original's
			// object here, while in Unity the clone keeps the value its own initializer gave.
			return value;
		}
	}
}
