// The host's side of the engine stand-in: the live level, the frame (0.02 s), messages by name,
// coroutines, destroys, level loading and the console output with the Unity console's Collapse.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static List<GameObject> level = new List<GameObject>(), pending = new List<GameObject>();
		internal static Dictionary<string, Action> levels = new Dictionary<string, Action>();
		internal static double time, levelLoadTime;
		internal static string levelToLoad;
		internal static bool cloning, quit;
		static int frames;
		static List<(GameObject target, double due)> destroys = new List<(GameObject, double)>();
		static List<(MonoBehaviour owner, IEnumerator routine, double due)> coroutines = new List<(MonoBehaviour, IEnumerator, double)>();
		static HashSet<string> printed = new HashSet<string>(), printedBefore = new HashSet<string>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void Created(GameObject g) { (cloning ? pending : level).Add(g); }

		// A prefab: kept outside the level, never found nor updated.
		internal static GameObject Prefab(GameObject g)
		{
			level.RemoveAll(g.Tree().Contains);
			return g;
		}

		internal static void Log(string line)
		{
			if (printed.Add(line) && !printedBefore.Contains(line))
				Console.WriteLine(line);
		}

		internal static void Load(string name)
		{
			if (!levels.ContainsKey(name)) {
				Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			level.Clear();
			pending.Clear();
			destroys.Clear();
			coroutines.Clear();
			levelLoadTime = time;
			Console.WriteLine("level " + name);
			levels[name]();
		}

		internal static void Frame()
		{
			level.AddRange(pending);
			pending.Clear();
			Phase("Start");
			// Unity may call FixedUpdate zero or several times a frame on its own step. Here it
			// runs exactly once per frame, before Update, with the same 0.02 s step.
			Phase("FixedUpdate");
			Phase("Update");
			foreach (var c in coroutines.Where(c => c.due <= time).ToArray()) {
				coroutines.Remove(c);
				Resume(c.owner, c.routine);
			}
			// Unity calls OnGUI once per GUI event, several times a frame. Here it runs once per
			// frame after GUI.Begin clears the recorded calls.
			GUI.Begin();
			Phase("OnGUI");
			foreach (var d in destroys.Where(d => d.due <= time).ToArray()) {
				destroys.Remove(d);
				Remove(d.target);
			}
			time = ++frames * (double)Time.deltaTime;
			printedBefore = printed;
			printed = new HashSet<string>();
			if (levelToLoad != null) {
				string name = levelToLoad;
				levelToLoad = null;
				Load(name);
			}
		}

		static void Phase(string method)
		{
			bool starting = method == "Start";
			foreach (GameObject g in level.ToArray())
				foreach (Component c in g.components.ToArray()) {
					if (c is Behaviour b && !b.enabled || c.started == starting)
						continue;
					c.started = true;
					Call(c, method, null);
				}
		}

		// Sends a message to every component of the object, whatever the method's visibility.
		internal static bool Send(GameObject g, string method, object value)
		{
			bool received = false;
			foreach (Component c in g.components.ToArray())
				received |= Call(c, method, value);
			return received;
		}

		static bool Call(Component c, string method, object value)
		{
			var key = (c.GetType(), method);
			if (!methods.TryGetValue(key, out MethodInfo m))
				methods[key] = m = c.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null)
				return false;
			try {
				m.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			} catch (TargetInvocationException e) {
				Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}

		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			if (!owner.gameObject.destroyed && routine.MoveNext())
				coroutines.Add((owner, routine, time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f)));
		}

		internal static void Destroy(GameObject g, float delay)
		{
			destroys.Add((g, time + delay));
		}

		static void Remove(GameObject g)
		{
			foreach (GameObject part in g.Tree().ToArray()) {
				part.destroyed = true;
				level.Remove(part);
				pending.Remove(part);
			}
			g.transform.parent = null;
		}
	}
}
