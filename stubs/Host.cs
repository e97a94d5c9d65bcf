// Host side of the Unity engine stand-in: the build settings, the loaded scene's objects, frames of
// 0.02 s, touches, triggers and a text view of the screen. The example drives it as Unity would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine.SceneManagement;

namespace UnityEngine {
	public static class Host {
		public const float frameTime = 0.02f;
		public static bool quit;
		internal static string[] buildSettings;
		internal static Scene scene;
		internal static int pending = -1;
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<GameObject> destroyed = new List<GameObject>();
		internal static (float x, float y)? touch;
		static Action<string> build;
		static List<Call> calls = new List<Call>();
		static List<string> drawn = new List<string>();
		static double time;

		/// An Invoke (method) or a coroutine (routine) waiting for its time.
		internal class Call {
			public MonoBehaviour script;
			public string method;
			public IEnumerator routine;
			public double due;
		}

		/// Starts the run at build index 0; build makes the objects of the scene it is given by name.
		public static void Start (string[] scenes, Action<string> sceneBuilder) {
			CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
			buildSettings = scenes;
			build = sceneBuilder;
			Load(0);
		}

		static void Load (int index) {
			pending = -1;
			objects.Clear();
			calls.Clear();
			drawn.Clear();
			scene = new Scene { name = buildSettings[index], buildIndex = index };
			build(scene.name);
			Console.WriteLine("scene " + scene.name);
		}

		/// One frame: Start for scripts not yet started, Update, what Invoke and coroutines have due,
		/// OnGUI, then Destroy and LoadScene take effect.
		public static void Frame () {
			Time.deltaTime = frameTime * Time.timeScale;
			List<MonoBehaviour> scripts = Scripts().ToList();
			foreach (MonoBehaviour script in scripts.Where(s => !s.started)) {
				script.started = true;
				Send(script, "Start");
			}
			Send(scripts, "Update");
			time += Time.deltaTime;
			foreach (Call call in calls.Where(c => c.due <= time + 0.001 && c.script.gameObject.active).ToList()) {
				calls.Remove(call);
				if (call.routine == null)
					Send(call.script, call.method);
				else
					Run(call);
			}
			drawn.Clear();
			Send(scripts, "OnGUI");
			touch = null;
			objects.RemoveAll(destroyed.Contains);
			calls.RemoveAll(c => destroyed.Contains(c.script.gameObject));
			destroyed.Clear();
			if (pending >= 0)
				Load(pending);
		}

		internal static void Later (Call call, float delay) {
			call.due = time + delay;
			calls.Add(call);
		}

		internal static void Run (Call call) {
			if (call.routine.MoveNext())
				Later(call, (call.routine.Current as WaitForSeconds)?.seconds ?? 0);
		}

		static IEnumerable<MonoBehaviour> Scripts () {
			return objects.Where(o => o.active).SelectMany(o => o.components.OfType<MonoBehaviour>());
		}

		static void Send (List<MonoBehaviour> scripts, string method) {
			foreach (MonoBehaviour script in scripts)
				if (script.gameObject.active)
					Send(script, method);
		}

		static void Send (MonoBehaviour script, string method, params object[] args) {
			script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				?.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
		}

		/// A UI button: calls the public method of that name on the first script that has one.
		public static void Press (string method) {
			MonoBehaviour script = Scripts().FirstOrDefault(s => s.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
			if (script == null)
				Console.WriteLine("no button calls " + method);
			else
				Send(script, method);
		}

		/// A touch at x, y, fractions of the screen from its top left, for the next OnGUI.
		public static void Tap (float x, float y) { touch = (x * Screen.width, y * Screen.height); }

		/// Object a's collider enters the trigger of object b.
		public static void Enter (string a, string b) {
			GameObject obj = Find(a), trigger = Find(b);
			Collider box = trigger?.components.OfType<Collider>().FirstOrDefault();
			if (trigger != null && box == null)
				Console.WriteLine(b + " has no collider");
			if (obj != null && box != null)
				foreach (MonoBehaviour script in obj.components.OfType<MonoBehaviour>().ToList())
					Send(script, "OnTriggerEnter", box);
		}

		public static GameObject Find (string name) {
			GameObject obj = objects.FirstOrDefault(o => o.name == name);
			if (obj == null)
				Console.WriteLine("no object " + name);
			return obj;
		}

		internal static void Draw (string kind, Rect r, GUIStyle style) {
			drawn.Add($"{kind} ({r.x / Screen.width:0.###}, {r.y / Screen.height:0.###}, {r.width / Screen.width:0.###}, {r.height / Screen.height:0.###}) style {style.name}");
		}

		/// The screen as text: scene, time scale, PlayerPrefs, each object with its components' public
		/// fields, and the GUI controls the last OnGUI drew.
		public static string Show () {
			StringBuilder text = new StringBuilder();
			text.AppendLine($"showing {scene.name}, build index {scene.buildIndex}, timeScale {Time.timeScale}");
			text.AppendLine("PlayerPrefs" + string.Concat(PlayerPrefs.values.Select(p => $" {p.Key}={p.Value}")));
			foreach (GameObject obj in objects) {
				text.AppendLine($"{obj.name} [{obj.tag}] {(obj.active ? "on" : "off")} {obj.transform.position} {obj.transform.rotation}");
				foreach (Component component in obj.components)
					text.AppendLine("  " + component.GetType().Name + string.Concat(component.GetType()
						.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static)
						.Select(f => $" {f.Name}={f.GetValue(component) ?? "null"}")));
			}
			foreach (string control in drawn)
				text.AppendLine("GUI " + control);
			return text.ToString();
		}
	}
}
