// Plain stand-in for the Unity engine: what the scripts in src/ and their host call, held in memory.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
	}

	public class Transform {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class GameObject {
		public static List<GameObject> all = new List<GameObject>();
		public string name;
		public bool activeSelf = true;
		public Transform transform = new Transform();
		List<MonoBehaviour> scripts = new List<MonoBehaviour>();

		public GameObject (string name) { this.name = name; all.Add(this); }

		public static GameObject Find (string name) { return all.Find(o => o.activeSelf && o.name == name); }

		public void SetActive (bool value) { activeSelf = value; }

		/// <summary>
		/// This stub never sends Awake; Unity calls it during AddComponent when the object is
		/// active.
		/// </summary>
		public T AddComponent<T> () where T : MonoBehaviour, new() {
			T script = new T();
			script.gameObject = this;
			scripts.Add(script);
			return script;
		}

		// Calls the script method of that name, private ones too, on each script of the object, as Unity does.
		public void SendMessage (string methodName) {
			foreach (MonoBehaviour script in scripts.ToArray()) {
				MethodInfo method = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// A message with no receiver is skipped silently here; Unity, by default, logs an
				// error.
				if (method != null) method.Invoke(script, null);
			}
		}
	}

	public class MonoBehaviour {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public static void print (object message) { Debug.Log(message); }
	}

	// The host's part of the engine: messages to every shown object, and frames.
	public static class Engine {
		public static void Send (string methodName) {
			foreach (GameObject o in GameObject.all.ToArray()) if (o.activeSelf) o.SendMessage(methodName);
		}

		public static void Frame (float seconds, params KeyCode[] held) {
			Input.held = held;
			Time.deltaTime = seconds * Time.timeScale;
			Send("Update");
			Input.held = new KeyCode[0];
		}
	}

	public class GUIText {
		public string text;
	}

	public class HideInInspector : Attribute { }

	public enum KeyCode { C }

	public static class Input {
		internal static KeyCode[] held = new KeyCode[0];
		public static bool GetKey (KeyCode key) { return Array.IndexOf(held, key) >= 0; }
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static string GetString (string key) { return prefs.TryGetValue(key, out object value) ? (string)value : ""; }
		public static void SetString (string key, string value) { prefs[key] = value; }
		public static int GetInt (string key, int defaultValue) { return prefs.TryGetValue(key, out object value) ? (int)value : defaultValue; }
		public static void SetInt (string key, int value) { prefs[key] = value; }
		public static void DeleteAll () { prefs.Clear(); }
	}

	public static class Application {
		public static int loadedLevel;
		public static void OpenURL (string url) { Debug.Log("Open URL: " + url); }
		/// <summary>
		/// This stub only records the index and logs; Unity replaces the scene and destroys its
		/// objects, but here every object stays.
		/// </summary>
		public static void LoadLevel (int index) { loadedLevel = index; Debug.Log("Load scene " + index); }
		public static void LoadLevel (string name) { Debug.Log("Load scene " + name); }
	}

	public static class Time {
		public static float timeScale = 1, deltaTime;
	}

	public static class Screen {
		public static int sleepTimeout;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Debug {
		public static void Log (object message) { Console.WriteLine(message); }
	}

	public static class Random {
		public static int Range (int min, int max) { return System.Random.Shared.Next(min, max); }
	}

	public static class WWW {
		public static string EscapeURL (string s) { return Uri.EscapeDataString(s); }
	}
}
