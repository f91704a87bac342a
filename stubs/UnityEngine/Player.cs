// Stand-in for the Unity player, not Unity itself: the frame loop that sends the scripts their
// messages, runs coroutines and Invoke on a fixed time step scaled by Time.timeScale, and carries
// out destroys and level loads at the frame's end. Its public members are the host's part, what
// Unity's scenes, prefabs and input hold: the example and the tests call them, the scripts never.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace UnityEngine
{
	public static class Player
	{
		// Seconds of game time a frame takes at time scale 1.
		public const float step = 0.02f;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object> ();
		internal static readonly List<string> packages = new List<string> ();
		internal static string pressed;
		internal static int level = -1;
		internal static string levelName = string.Empty;
		internal static event Action restarting;

		static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>> ();
		static readonly List<Object> doomed = new List<Object> ();
		static readonly List<Coroutine> routines = new List<Coroutine> ();
		static readonly List<Coroutine> invokes = new List<Coroutine> ();
		static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();
		static List<Action> later = new List<Action> ();
		static double time;
		static long frame;
		static int loadIndex;
		static string loadName;

		// Adds a scene to the build, at the next build index.
		public static void Scene (string name, Action build)
		{
			scenes.Add (new KeyValuePair<string, Action> (name, build));
		}

		// A prefab: build makes its object inactive; Instantiate activates the copy. A path makes
		// Resources.Load find it.
		public static GameObject Prefab (string path, Func<GameObject> build)
		{
			GameObject prefab = new GameObject (path.Substring (path.LastIndexOf ('/') + 1), build);
			assets [path] = prefab;
			return prefab;
		}

		public static void Asset (string path, Object asset)
		{
			assets [path] = asset;
		}

		// The OnGUI button with this text reports a press in the next frame.
		public static void Press (string button)
		{
			pressed = button;
		}

		// An app installed on the device.
		public static void Install (string package)
		{
			packages.Add (package);
		}

		public static void Frames (int count)
		{
			for (int i = 0; i < count; i++) Frame ();
		}

		public static void Frame ()
		{
			// Game time can't run ahead of a download that is in flight.
			if (WWW.loading) Thread.Sleep ((int)(step * 1000));
			frame++;
			time += step * Time.timeScale;
			RunStarts ();
			List<Action> now = later;
			later = new List<Action> ();
			foreach (Action action in now) action ();
			Broadcast ("Update");
			foreach (Coroutine co in routines.ToArray ()) {
				if (!co.owner.gameObject.live || co.owner.destroyed) routines.Remove (co);
				else if (Ready (co)) {
					Step (co);
					if (co.done) routines.Remove (co);
				}
			}
			foreach (Coroutine invoke in invokes.ToArray ()) {
				if (invoke.owner.destroyed) invokes.Remove (invoke);
				else if (time + 1e-6 >= invoke.until) {
					invokes.Remove (invoke);
					Call (invoke.owner, (string)invoke.waitingOn);
				}
			}
			Broadcast ("LateUpdate");
			Broadcast ("OnGUI");
			pressed = null;
			while (doomed.Count > 0) {
				Object obj = doomed [0];
				doomed.RemoveAt (0);
				if (obj is GameObject) Kill ((GameObject)obj);
				else Kill ((Component)obj);
			}
			if (loadName != null) Load ();
		}

		// A new run of the game: every object goes, as at quit (PlayerPrefs are saved then), and
		// the host's scenes, assets and device with them; PlayerPrefs are read back from the file.
		public static void Restart ()
		{
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null) Kill (go);
			objects.Clear ();
			doomed.Clear ();
			routines.Clear ();
			invokes.Clear ();
			later.Clear ();
			scenes.Clear ();
			assets.Clear ();
			packages.Clear ();
			pressed = null;
			time = 0;
			frame = 0;
			level = -1;
			levelName = string.Empty;
			loadName = null;
			Time.timeScale = 1;
			PlayerPrefs.Save ();
			PlayerPrefs.Reload ();
			if (restarting != null) restarting ();
		}

		internal static void Later (Action action)
		{
			later.Add (action);
		}

		internal static void LoadLevel (int index, string name)
		{
			if (name == null && (index < 0 || index >= scenes.Count)) {
				Console.WriteLine ("[Player] no scene at build index " + index);
				return;
			}
			loadIndex = name == null ? index : scenes.FindIndex (s => s.Key == name);
			loadName = name ?? scenes [index].Key;
		}

		static void Load ()
		{
			foreach (GameObject go in objects.ToArray ())
				if (go.transform.parent == null && !go.kept) Kill (go);
			level = loadIndex;
			levelName = loadName;
			loadName = null;
			Console.WriteLine ("[Player] loaded level " + level + " (" + levelName + ")");
			if (level >= 0) scenes [level].Value ();
		}

		internal static void Destroy (Object obj)
		{
			if (obj == null) return;
			doomed.Add (obj);
			if (obj is GameObject) ((GameObject)obj).dying = true;
		}

		static void Kill (GameObject go)
		{
			if (go.destroyed) return;
			foreach (Transform child in go.transform.children.ToArray ()) Kill (child.gameObject);
			foreach (Component c in go.components.ToArray ()) Kill (c);
			go.destroyed = true;
			go.live = false;
			objects.Remove (go);
			if (!ReferenceEquals (go.transform.parent, null)) go.transform.parent.children.Remove (go.transform);
		}

		static void Kill (Component component)
		{
			if (component.destroyed) return;
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (behaviour != null && behaviour.awoken) {
				if (component.gameObject.live) Call (behaviour, "OnDisable");
				Call (behaviour, "OnDestroy");
			}
			component.destroyed = true;
			component.gameObject.components.Remove (component);
		}

		// Sends Awake the first time an object is active, OnEnable each time, OnDisable when not.
		internal static void Refresh (GameObject go)
		{
			bool now = go.activeInHierarchy;
			if (now != go.live) {
				go.live = now;
				foreach (Component c in go.components.ToArray ()) {
					MonoBehaviour behaviour = c as MonoBehaviour;
					if (behaviour == null) continue;
					if (now) Wake (behaviour);
					else if (behaviour.awoken) Call (behaviour, "OnDisable");
				}
			}
			foreach (Transform child in go.transform.children.ToArray ()) Refresh (child.gameObject);
		}

		internal static void Wake (MonoBehaviour behaviour)
		{
			if (!behaviour.awoken) {
				behaviour.awoken = true;
				Call (behaviour, "Awake");
			}
			Call (behaviour, "OnEnable");
		}

		static void RunStarts ()
		{
			for (bool any = true; any;) {
				any = false;
				foreach (MonoBehaviour behaviour in Behaviours ())
					if (behaviour.awoken && !behaviour.started && !behaviour.gameObject.dying) {
						behaviour.started = any = true;
						Call (behaviour, "Start");
					}
			}
		}

		static void Broadcast (string message)
		{
			foreach (MonoBehaviour behaviour in Behaviours ())
				if (behaviour.started) Call (behaviour, message);
		}

		static IEnumerable<MonoBehaviour> Behaviours ()
		{
			foreach (GameObject go in objects.ToArray ())
				foreach (Component c in go.components.ToArray ())
					if (go.live && !c.destroyed && c is MonoBehaviour) yield return (MonoBehaviour)c;
		}

		internal static Coroutine StartCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = owner, routine = routine };
			Step (co);
			if (!co.done) routines.Add (co);
			return co;
		}

		static void Step (Coroutine co)
		{
			if (!co.routine.MoveNext ()) {
				co.done = true;
				return;
			}
			co.waitingOn = co.routine.Current;
			co.frame = frame;
			WaitForSeconds wait = co.waitingOn as WaitForSeconds;
			if (wait != null) co.until = time + wait.seconds;
		}

		static bool Ready (Coroutine co)
		{
			if (co.waitingOn is WaitForSeconds) return time + 1e-6 >= co.until;
			if (co.waitingOn is WWW) return ((WWW)co.waitingOn).isDone;
			return frame > co.frame;
		}

		internal static void Invoke (MonoBehaviour owner, string methodName, float delay)
		{
			invokes.Add (new Coroutine { owner = owner, waitingOn = methodName, until = time + delay });
		}

		internal static void SendMessage (GameObject go, string methodName, object value)
		{
			bool received = false;
			foreach (Component c in go.components.ToArray ()) {
				if (!(c is MonoBehaviour)) continue;
				if (value != null && Find (c.GetType (), methodName, 1) != null) {
					Call (c, methodName, value);
					received = true;
				} else if (Find (c.GetType (), methodName, 0) != null) {
					Call (c, methodName);
					received = true;
				}
			}
			if (!received) Console.WriteLine ("[Player] SendMessage " + methodName + " has no receiver on " + go.name);
		}

		// Calls a method by name as Unity's messages do, private ones included; none, nothing.
		internal static object Call (object target, string name, params object[] args)
		{
			MethodInfo method = Find (target.GetType (), name, args.Length);
			if (method == null) return null;
			try {
				return method.Invoke (target, args);
			} catch (TargetInvocationException e) {
				ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		static MethodInfo Find (Type type, string name, int arguments)
		{
			string key = type.FullName + "." + name + "/" + arguments;
			MethodInfo found;
			if (methods.TryGetValue (key, out found)) return found;
			for (Type t = type; t != null && found == null; t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters ().Length == arguments) found = m;
			return methods [key] = found;
		}
	}
}
