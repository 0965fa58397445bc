// Stand-in for the Unity engine. Not Unity's: the calls a host uses to play the engine's part (register scenes and
// prefab builders, step the frames, set input), and the one world of this process that they run.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class EngineHost
	{
		internal sealed class Invocation
		{
			public MonoBehaviour target;
			public string method;
			public float time, repeat;
		}

		public const float FrameTime = 0.02f;

		static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Stack<List<GameObject>> builds = new Stack<List<GameObject>>();
		static readonly Dictionary<string, Action> sceneBuilds = new Dictionary<string, Action>();
		static readonly Dictionary<string, Func<GameObject>> prefabBuilds = new Dictionary<string, Func<GameObject>>();
		static readonly Dictionary<string, GameObject> assets = new Dictionary<string, GameObject>();
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		internal static readonly List<string> scenes = new List<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly List<(Object obj, float time)> destroys = new List<(Object, float)>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static int loadedLevel, pendingLevel = -1;

		/// Set by Application.Quit.
		public static bool QuitRequested { get; internal set; }

		/// The scene's build runs on each load of it; the registration order gives its index.
		public static void RegisterScene(string name, Action build)
		{
			scenes.Add(name);
			sceneBuilds[name] = build;
		}

		/// Resources.Load(path) builds the prefab with this; each Instantiate of it builds a new copy.
		public static void RegisterPrefab(string path, Func<GameObject> build)
		{
			prefabBuilds[path] = build;
		}

		/// Input.GetAxis(name) answers this value during the next frame only.
		public static void SetAxis(string name, float value)
		{
			axes[name] = value;
		}

		/// Runs the frames of the given time, at least one frame.
		public static void Step(float seconds)
		{
			int frames = Math.Max(1, (int)Math.Round(seconds / FrameTime));
			for (int i = 0; i < frames; i++)
			{
				Frame(seconds / frames);
			}
		}

		/// The live objects, active or not, in the order they were made.
		public static IEnumerable<GameObject> Objects { get { return objects.ToList(); } }

		internal static IEnumerable<GameObject> Live()
		{
			return objects.Where(go => !go.destroyed && go.activeInHierarchy);
		}

		internal static IEnumerable<BoxCollider> Colliders()
		{
			return Live().SelectMany(go => go.components.OfType<BoxCollider>()).Where(c => c.enabled).ToList();
		}

		static IEnumerable<MonoBehaviour> Behaviours()
		{
			return Live().ToList().SelectMany(go => go.components.OfType<MonoBehaviour>().ToList());
		}

		static void Frame(float dt)
		{
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			RunInvokes();
			// Coroutines resume here, before the frame's Updates. Unity resumes those waiting on
			// null or WaitForSeconds after all Updates.
			RunCoroutines();
			// Objects made by a Start start in the same frame.
			for (bool starting = true; starting;)
			{
				starting = false;
				foreach (MonoBehaviour b in Behaviours())
				{
					if (b.enabled && !b.started && !b.isDestroyed && b.gameObject.activeInHierarchy)
					{
						b.started = starting = true;
						Run(b, "Start");
					}
				}
			}
			foreach (MonoBehaviour b in Behaviours())
			{
				if (b.enabled && b.started && !b.isDestroyed && b.gameObject.activeInHierarchy)
				{
					Run(b, "Update");
				}
			}
			Triggers();
			axes.Clear();
			if (pendingLevel >= 0)
			{
				Load(pendingLevel);
			}
			foreach (var d in destroys.Where(d => d.time <= Time.time).ToList())
			{
				destroys.Remove(d);
				Remove((GameObject)d.obj);
			}
		}

		static void Load(int index)
		{
			pendingLevel = -1;
			foreach (GameObject go in objects.Where(go => (object)go.transform.parent == null && !go.kept).ToList())
			{
				Remove(go);
			}
			loadedLevel = index;
			List<GameObject> made = Build(sceneBuilds[scenes[index]]);
			made.ForEach(Enter);
			foreach (GameObject go in made.Where(go => (object)go.transform.parent == null))
			{
				Activate(go);
			}
		}

		/// Objects made while building stay out of the world until the whole build is done.
		static List<GameObject> Build(Action build)
		{
			List<GameObject> made = new List<GameObject>();
			builds.Push(made);
			try
			{
				build();
			}
			finally
			{
				builds.Pop();
			}
			return made;
		}

		internal static void Created(GameObject go)
		{
			if (builds.Count > 0)
			{
				builds.Peek().Add(go);
			}
			else
			{
				Enter(go);
			}
		}

		static void Enter(GameObject go)
		{
			go.inWorld = true;
			objects.Add(go);
		}

		internal static Object Asset(string path)
		{
			GameObject asset;
			if (!assets.TryGetValue(path, out asset))
			{
				Func<GameObject> build;
				if (!prefabBuilds.TryGetValue(path, out build))
				{
					// A path with no registered builder gives an empty object named after its last
					// segment, so "UI/Panel" gives "Panel". Unity's Resources.Load returns null
					// for a missing path.
					string name = path.Substring(path.LastIndexOf('/') + 1);
					build = () => new GameObject(name);
				}
				Build(() => asset = build());
				asset.builder = build;
				assets[path] = asset;
			}
			return asset;
		}

		internal static GameObject Instantiate(GameObject original, (Vector3 position, Quaternion rotation)? pose)
		{
			GameObject copy = null;
			// The copy is rebuilt by the builder rather than cloned, so changes made to the
			// original after it was built are not carried over. Unity copies the original's
			// current state.
			List<GameObject> made = Build(() => copy = original.builder());
			copy.builder = original.builder;
			copy.name = original.name + "(Clone)";
			if (pose.HasValue)
			{
				copy.transform.position = pose.Value.position;
				copy.transform.rotation = pose.Value.rotation;
			}
			made.ForEach(Enter);
			Activate(copy);
			return copy;
		}

		internal static void Activate(GameObject go)
		{
			if (!go.activeInHierarchy)
			{
				return;
			}
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
			{
				Wake(b);
			}
			foreach (Transform child in go.transform.children.ToList())
			{
				Activate(child.gameObject);
			}
		}

		internal static void Wake(MonoBehaviour b)
		{
			if (!b.awoken)
			{
				b.awoken = true;
				Run(b, "Awake");
			}
			if (b.enabled && !b.live && !b.isDestroyed)
			{
				b.live = true;
				Run(b, "OnEnable");
			}
		}

		internal static void Deactivate(GameObject go)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().Where(b => b.live).ToList())
			{
				b.live = false;
				Run(b, "OnDisable");
			}
			foreach (Transform child in go.transform.children.ToList())
			{
				if (child.gameObject.activeSelf)
				{
					Deactivate(child.gameObject);
				}
			}
		}

		static void Remove(GameObject go)
		{
			if (go.destroyed)
			{
				return;
			}
			if (go.activeInHierarchy)
			{
				Deactivate(go);
			}
			if ((object)go.transform.parent != null)
			{
				go.transform.parent.children.Remove(go.transform);
			}
			MarkDestroyed(go);
		}

		static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
			foreach (Transform child in go.transform.children)
			{
				MarkDestroyed(child.gameObject);
			}
		}

		/// Calls the named method of the behaviour, private ones too, with the value where it takes one; false if it has none.
		internal static bool Call(MonoBehaviour b, string name, object value)
		{
			MethodInfo method;
			if (!methods.TryGetValue((b.GetType(), name), out method))
			{
				for (Type t = b.GetType(); t != null && method == null; t = t.BaseType)
				{
					method = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
						.FirstOrDefault(m => m.Name == name && m.GetParameters().Length <= 1);
				}
				methods[(b.GetType(), name)] = method;
			}
			if (method == null)
			{
				return false;
			}
			ParameterInfo[] parameters = method.GetParameters();
			object[] args = parameters.Length == 0 ? null : new[] { value == null || parameters[0].ParameterType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, parameters[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) };
			try
			{
				object result = method.Invoke(b, args);
				if (result is IEnumerator)
				{
					b.StartCoroutine((IEnumerator)result);
				}
			}
			catch (TargetInvocationException e)
			{
				ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		/// An engine call: as in Unity, an exception is logged and the frame goes on.
		static void Run(MonoBehaviour b, string name, object value = null)
		{
			try
			{
				Call(b, name, value);
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
		}

		static void RunInvokes()
		{
			foreach (Invocation i in invokes.ToList())
			{
				while (invokes.Contains(i) && i.time <= Time.time)
				{
					if (i.target.isDestroyed || i.repeat <= 0)
					{
						invokes.Remove(i);
					}
					else
					{
						i.time += i.repeat;
					}
					if (!i.target.isDestroyed)
					{
						Run(i.target, i.method);
					}
				}
			}
		}

		internal static void Advance(Coroutine c)
		{
			try
			{
				c.done = !c.routine.MoveNext();
			}
			catch (Exception e)
			{
				c.done = true;
				Debug.LogError(e);
			}
			if (!c.done)
			{
				c.wait = c.routine.Current;
				WaitForSeconds seconds = c.wait as WaitForSeconds;
				c.until = Time.time + (seconds == null ? 0 : seconds.seconds);
			}
		}

		static void RunCoroutines()
		{
			foreach (Coroutine c in coroutines.ToList())
			{
				if (c.owner.isDestroyed || !c.owner.gameObject.activeInHierarchy)
				{
					c.done = true;
				}
				else if (c.wait is Coroutine ? ((Coroutine)c.wait).done : c.until <= Time.time)
				{
					Advance(c);
				}
				if (c.done)
				{
					coroutines.Remove(c);
				}
			}
		}

		/// Sends OnTriggerEnter to both objects when two enabled box colliders, one a trigger, start to overlap.
		static void Triggers()
		{
			List<BoxCollider> boxes = Colliders().ToList();
			HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < boxes.Count; i++)
			{
				for (int j = 0; j < boxes.Count; j++)
				{
					BoxCollider a = boxes[i], b = boxes[j];
					// Any two enabled box colliders, one of them a trigger, get OnTriggerEnter
					// here. Unity also needs a Rigidbody on one of them, and this stub never sends
					// OnTriggerStay or OnTriggerExit.
					if (a.id < b.id && (a.isTrigger || b.isTrigger) && Physics.Overlap(a, b) && now.Add((a, b)) && !touching.Contains((a, b)))
					{
						Message(a.gameObject, b);
						Message(b.gameObject, a);
					}
				}
			}
			touching = now;
		}

		static void Message(GameObject go, Collider other)
		{
			try
			{
				go.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
			}
			catch (Exception e)
			{
				Debug.LogError(e);
			}
		}
	}
}
