// Stand-in for the Unity engine: only the members the game's scripts call, kept in memory.
// The engine's frames, scenes and input are driven by Host (Host.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return $"({x}, {y}, {z})"; }
	}

	public struct Quaternion {
		public float x, y, z, w;
		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
		public override string ToString () { return $"({x}, {y}, {z}, {w})"; }
	}

	public struct Rect {
		public float x, y, width, height;
		public Rect (float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
	}

	public class Transform {
		public Vector3 position;
		public Quaternion rotation = new Quaternion(0, 0, 0, 1);
	}

	public class GameObject {
		public string name;
		public string tag = "Untagged";
		public Transform transform = new Transform();
		internal bool active = true;
		internal List<Component> components = new List<Component>();

		/// The object joins the scene being built.
		public GameObject (string name) { this.name = name; Host.objects.Add(this); }

		public void SetActive (bool value) { active = value; }

		public T AddComponent<T> () where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public override string ToString () { return name; }
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
	}

	public class Canvas : Component { public bool enabled = true; }
	public class Animator : Component { public bool enabled = true; }
	public class Collider : Component { }

	public class MonoBehaviour : Component {
		internal bool started;

		public static void print (object message) { Console.WriteLine(message); }

		public static void Destroy (GameObject obj) { Host.destroyed.Add(obj); }

		public T GetComponent<T> () { return gameObject.components.OfType<T>().FirstOrDefault(); }

		/// Calls the method of that name, at any access level, after time seconds of scaled time.
		public void Invoke (string methodName, float time) { Host.Later(new Host.Call { script = this, method = methodName }, time); }

		/// Runs routine up to its first yield now, the rest as its WaitForSeconds fall due.
		public void StartCoroutine (IEnumerator routine) { Host.Run(new Host.Call { script = this, routine = routine }); }
	}

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Texture2D { }

	public class GUIStyle { public string name; }

	public class GUISkin { public GUIStyle[] customStyles; }

	public static class GUI {
		/// True for the first button drawn this frame whose rect holds the pending touch.
		public static bool Button (Rect position, string text, GUIStyle style) {
			Host.Draw("Button", position, style);
			if (Host.touch is not var (x, y) || x < position.x || y < position.y || x >= position.x + position.width || y >= position.y + position.height)
				return false;
			Host.touch = null;
			return true;
		}

		public static void Label (Rect position, string text, GUIStyle style) { Host.Draw("Label", position, style); }
	}

	public static class Screen {
		public const int width = 800;
		public const int height = 480;
	}

	public static class Time {
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
	}

	public static class PlayerPrefs {
		internal static SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		/// 0 for a key never set.
		public static int GetInt (string key) {
			values.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt (string key, int value) { values[key] = value; }
	}

	public static class Application {
		public static void OpenURL (string url) { Console.WriteLine("open " + url); }

		public static void Quit () {
			Console.WriteLine("quit");
			Host.quit = true;
		}
	}
}

namespace UnityEngine.SceneManagement {
	public struct Scene {
		public string name;
		public int buildIndex;
	}

	public static class SceneManager {
		public static Scene GetActiveScene () { return Host.scene; }

		/// The scene replaces the current one at the end of this frame.
		public static void LoadScene (int sceneBuildIndex) {
			if (sceneBuildIndex >= 0 && sceneBuildIndex < Host.buildSettings.Length)
				Host.pending = sceneBuildIndex;
			else
				Console.WriteLine("scene " + sceneBuildIndex + " is not in the build settings");
		}

		public static void LoadScene (string sceneName) {
			int index = Array.IndexOf(Host.buildSettings, sceneName);
			if (index < 0)
				Console.WriteLine("scene " + sceneName + " is not in the build settings");
			else
				Host.pending = index;
		}
	}
}
