// Stand-in for the Unity player's own loop: the scene, the frame, callbacks, coroutines, destroys and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>One item drawn by OnGUI in the last Repaint pass.</summary>
	public struct ScreenItem
	{
		public string kind;
		public string text;
		public int x;
		public int y;
	}

	public static class Engine
	{
		public const float FrameTime = 0.02f;

		public static Action<string> output = Console.WriteLine;

		public static readonly List<string> log = new List<string>();

		public static readonly List<ScreenItem> screen = new List<ScreenItem>();

		public static RuntimePlatform platform = RuntimePlatform.WindowsPlayer;

		public static string srcValue = string.Empty;

		public static string prefsFile = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "player.prefs";

		public static bool quit;

		static bool quitting;

		static bool inFrame;

		public static int frameCount;

		static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
		static readonly Dictionary<(Type, string, int), MethodInfo> callbacks = new Dictionary<(Type, string, int), MethodInfo>();
		static List<Component> unawakened;
		static object pendingLevel;
		static double time;

		public static IEnumerable<GameObject> SceneObjects
		{
			get { return objects.Where(go => !go.destroyed && !go.prefab); }
		}

		public static string CurrentScene { get; private set; }

		public static void Reset()
		{
			foreach (GameObject go in objects)
				Kill(go);
			objects.Clear();
			coroutines.Clear();
			destroys.Clear();
			log.Clear();
			screen.Clear();
			pendingLevel = null;
			unawakened = null;
			time = 0;
			frameCount = 0;
			quit = quitting = false;
			Time.timeScale = 1f;
			Screen.width = 800;
			Screen.height = 600;
			Input.Reset();
			// Random starts from seed 1 unless RANDOM_SEED is set, so every run repeats the same
			// numbers; Unity seeds it differently on each run.
			Random.seed = int.TryParse(Environment.GetEnvironmentVariable("RANDOM_SEED"), out int seed) ? seed : 1;
			CurrentScene = null;
		}

		public static void AddScene(string name, Action build)
		{
			if (!scenes.Any(s => s.name == name))
				scenes.Add((name, build));
		}

		public static void Log(string line)
		{
			log.Add(line);
			output?.Invoke(line);
		}

		internal static float Now
		{
			get { return (float)time; }
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		/// <summary>Takes an object and its children out of the scene: no callbacks, not found by Find*.</summary>
		public static GameObject MakePrefab(GameObject go)
		{
			foreach (GameObject part in go.Hierarchy())
				part.prefab = true;
			return go;
		}

		/// <summary>Runs a scene builder: objects are created and their fields set, then Awake and Main run in creation order.</summary>
		static void Build(Action build)
		{
			unawakened = new List<Component>();
			try
			{
				build();
			}
			finally
			{
				List<Component> created = unawakened;
				unawakened = null;
				foreach (Component c in created)
					if (c && !c.gameObject.prefab)
						Awaken(c);
			}
		}

		internal static void Awaken(Component c)
		{
			if (c.gameObject.prefab)
				return;
			if (unawakened != null)
			{
				unawakened.Add(c);
				return;
			}
			Call(c, "Awake");
			Call(c, "Main");
		}

		internal static Type FindType(string name)
		{
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
				foreach (Type t in a.GetTypes())
					if (t.Name == name && typeof(Component).IsAssignableFrom(t))
						return t;
			throw new ArgumentException("Can't add component '" + name + "' because it doesn't exist.");
		}

		/// <summary>Finds a callback by name on a script class, whatever its access.</summary>
		internal static MethodInfo Callback(Type type, string name, int parameters)
		{
			if (callbacks.TryGetValue((type, name, parameters), out MethodInfo found))
				return found;
			for (Type t = type; t != null && t.Assembly != typeof(Engine).Assembly; t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethod);
				if (found != null)
					break;
			}
			callbacks[(type, name, parameters)] = found;
			return found;
		}

		/// <summary>Calls a parameterless callback if the component has one.</summary>
		internal static bool Call(Component c, string name)
		{
			MethodInfo m = Callback(c.GetType(), name, 0);
			if (m == null)
				return false;
			Run(c, m, new object[0]);
			return true;
		}

		static void Run(Component c, MethodInfo m, object[] args)
		{
			try
			{
				object result = m.Invoke(c, args);
				if (result is IEnumerator routine && c is MonoBehaviour mb)
					StartCoroutine(mb, routine);
			}
			catch (TargetInvocationException e)
			{
				LogException(e.InnerException);
			}
			catch (ArgumentException e)
			{
				LogException(e);
			}
		}

		internal static void LogException(Exception e)
		{
			Log("Error: " + e.GetType().Name + ": " + e.Message + " " + e.StackTrace?.Split('\n').FirstOrDefault()?.Trim());
		}

		/// <summary>
		/// Calls every method of that name on the object's components: a one-parameter method gets the argument, a
		/// parameterless one gets nothing, an IEnumerator result runs as a coroutine. Returns how many were found.
		/// </summary>
		public static int Dispatch(GameObject go, string method, object arg)
		{
			int found = 0;
			foreach (Component c in go.components.ToArray())
			{
				if (!c || (c is Behaviour b && !b.enabled))
					continue;
				MethodInfo m = Callback(c.GetType(), method, 1);
				if (m != null)
				{
					Type want = m.GetParameters()[0].ParameterType;
					object value = arg == null && want.IsValueType ? Activator.CreateInstance(want) : arg;
					if (value is IConvertible && !want.IsInstanceOfType(value) && want != typeof(object))
						value = Convert.ChangeType(value, want);
					Run(c, m, new[] { value });
				}
				else if ((m = Callback(c.GetType(), method, 0)) != null)
					Run(c, m, new object[0]);
				if (m != null)
					found++;
			}
			return found;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner };
			co.stack.Push(routine);
			Advance(co);
			if (!co.done)
				coroutines.Add(co);
			return co;
		}

		/// <summary>Runs a coroutine until it yields something to wait on, or ends.</summary>
		static void Advance(Coroutine co)
		{
			while (true)
			{
				if (!co.owner || !co.owner.gameObject)
				{
					co.done = true;
					return;
				}
				IEnumerator top = co.stack.Peek();
				bool more;
				try
				{
					more = top.MoveNext();
				}
				catch (Exception e)
				{
					LogException(e);
					co.done = true;
					return;
				}
				if (!more)
				{
					co.stack.Pop();
					if (co.stack.Count == 0)
					{
						co.done = true;
						return;
					}
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested)
				{
					co.stack.Push(nested);
					continue;
				}
				co.wait = y;
				co.yieldFrame = frameCount;
				if (y is WaitForSeconds w)
					co.resumeAt = Now + w.seconds;
				return;
			}
		}

		static bool Ready(Coroutine co, bool fixedStep)
		{
			if (co.done)
				return false;
			if (co.wait is WaitForFixedUpdate)
				return fixedStep;
			if (fixedStep || co.yieldFrame >= frameCount)
				return false;
			if (co.wait is WaitForSeconds)
				return Now >= co.resumeAt - 0.0001f;
			if (co.wait is Coroutine inner)
				return inner.done;
			return true;
		}

		static void ResumeCoroutines(bool fixedStep)
		{
			foreach (Coroutine co in coroutines.ToArray())
				if (Ready(co, fixedStep))
					Advance(co);
			coroutines.RemoveAll(co => co.done);
		}

		static void CallAll(string name)
		{
			foreach (GameObject go in SceneObjects.ToArray())
				foreach (Component c in go.components.ToArray())
					if (c && !go.destroyed && (!(c is Behaviour b) || b.enabled) && (!(c is MonoBehaviour mb) || mb.started))
						Call(c, name);
		}

		/// <summary>Runs one frame of 0.02 s game time, times Time.timeScale.</summary>
		public static void Frame()
		{
			frameCount++;
			inFrame = true;
			Input.NextFrame();
			foreach (GameObject go in SceneObjects.ToArray())
				foreach (MonoBehaviour mb in go.components.OfType<MonoBehaviour>().ToArray())
					if (mb && !mb.started && mb.enabled)
					{
						mb.started = true;
						Call(mb, "Start");
					}
			// FixedUpdate, the physics step and WaitForFixedUpdate resumes run exactly once per
			// frame, and not at all while timeScale is 0. Unity's player runs as many fixed steps
			// as the elapsed scaled time needs, which can be none or several in one frame.
			if (Time.timeScale > 0f)
			{
				CallAll("FixedUpdate");
				Physics.Step();
				ResumeCoroutines(true);
			}
			CallAll("Update");
			ResumeCoroutines(false);
			CallAll("LateUpdate");
			foreach (GameObject go in SceneObjects.ToArray())
				if (go.particleEmitter)
					go.particleEmitter.Tick();
			GUIPasses();
			DoDestroys();
			if (pendingLevel != null)
			{
				object level = pendingLevel;
				pendingLevel = null;
				LoadNow(level);
			}
			inFrame = false;
			if (quitting && !quit)
				Quit();
			time += Time.deltaTime;
		}

		/// <summary>Runs frames for that much game time.</summary>
		public static void Run(float seconds)
		{
			int frames = (int)Math.Ceiling(seconds / FrameTime - 0.001);
			for (int i = 0; i < frames && !quit; i++)
				Frame();
		}

		/// <summary>
		/// Each frame runs at most one input pass, for a queued click or typing, and then one
		/// Repaint pass, with no Layout event; Unity also sends a Layout event before each event it
		/// passes to OnGUI.
		/// </summary>
		static void GUIPasses()
		{
			List<Component> drawers = new List<Component>();
			foreach (GameObject go in SceneObjects)
				foreach (Component c in go.components)
					if (c is MonoBehaviour mb && mb.enabled && mb.started && Callback(c.GetType(), "OnGUI", 0) != null)
						drawers.Add(c);
			EventType? extra = Input.GUIEventType();
			if (extra.HasValue)
				GUIPass(drawers, extra.Value);
			screen.Clear();
			GUIPass(drawers, EventType.Repaint);
		}

		static void GUIPass(List<Component> drawers, EventType type)
		{
			Event.current = new Event { type = type };
			GUI.BeginPass();
			foreach (Component c in drawers)
				if (c && !c.gameObject.destroyed)
				{
					GUI.BeginComponent();
					Call(c, "OnGUI");
				}
		}

		internal static void ScheduleDestroy(Object obj, float at)
		{
			destroys.Add((obj, at));
		}

		static void DoDestroys()
		{
			List<(Object obj, float time)> due = destroys.Where(d => d.time <= Now + 0.0001f).ToList();
			destroys.RemoveAll(d => d.time <= Now + 0.0001f);
			foreach ((Object obj, float _) in due)
			{
				if (obj is GameObject go)
				{
					if (go.transform.parent != null)
						go.transform.parent.children.Remove(go.transform);
					Kill(go);
				}
				else if (obj is Component c && c.gameObject)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
				else
					obj.destroyed = true;
			}
			objects.RemoveAll(go => go.destroyed);
		}

		static void Kill(GameObject go)
		{
			foreach (GameObject part in go.Hierarchy().ToList())
			{
				part.destroyed = true;
				foreach (Component c in part.components)
					c.destroyed = true;
			}
		}

		internal static void LoadLevel(object level)
		{
			pendingLevel = level;
		}

		/// <summary>Loads a scene now, by name or build index: every object not kept is destroyed, then the builder runs.</summary>
		public static void LoadNow(object level)
		{
			int index = level is int i ? i : scenes.FindIndex(s => s.name == (string)level);
			if (index < 0 || index >= scenes.Count)
			{
				Debug.LogError("Level '" + level + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Log("LoadLevel " + scenes[index].name);
			screen.Clear();
			foreach (GameObject go in objects.Where(go => !go.keep && go.transform.parent == null).ToList())
				Kill(go);
			objects.RemoveAll(go => go.destroyed);
			coroutines.RemoveAll(co => !co.owner || !co.owner.gameObject);
			CurrentScene = scenes[index].name;
			Build(scenes[index].build);
		}

		internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component oc ? oc.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			List<Component> made = new List<Component>();
			GameObject copy = Copy(source, map, made);
			// Only public fields that are not readonly are copied, and reference values other than
			// scene objects and arrays of them stay shared with the original. Unity's Instantiate
			// also copies private fields marked SerializeField and gives the copy its own lists
			// and serializable objects.
			foreach (KeyValuePair<Object, Object> pair in map.ToList())
				if (pair.Key is Component from && !(from is Transform))
					foreach (FieldInfo f in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
						if (!f.IsInitOnly)
							f.SetValue(pair.Value, Remap(f.GetValue(from), map));
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in made)
				Awaken(c);
			return map[original];
		}

		static GameObject Copy(GameObject source, Dictionary<Object, Object> map, List<Component> made)
		{
			GameObject copy = new GameObject(source.name + (source.transform.parent == null ? "(Clone)" : string.Empty)) { tag = source.tag };
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (Component c in source.components)
				if (c && !(c is Transform))
				{
					Component n = (Component)Activator.CreateInstance(c.GetType(), true);
					n.name = copy.name;
					n.gameObject = copy;
					copy.components.Add(n);
					map[c] = n;
					made.Add(n);
				}
			foreach (Transform child in source.transform.children)
			{
				GameObject childCopy = Copy(child.gameObject, map, made);
				childCopy.transform.localPosition = child.localPosition;
				childCopy.transform.localRotation = child.localRotation;
				childCopy.transform.parent_ = copy.transform;
				copy.transform.children.Add(childCopy.transform);
			}
			return copy;
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object mapped))
				return mapped;
			if (value is Array a && typeof(Object).IsAssignableFrom(a.GetType().GetElementType()))
			{
				Array copy = (Array)a.Clone();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			return value;
		}

		/// <summary>At the end of the frame (or now, between frames): calls OnApplicationQuit on every component and ends the run.</summary>
		internal static void Quit()
		{
			if (!quitting)
				Log("Application.Quit");
			quitting = true;
			if (inFrame)
				return;
			CallAll("OnApplicationQuit");
			quit = true;
		}
	}
}
