// Stand-in for the Unity engine: the members that src/ and example/ call. No drawing, physics or sound.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// A live copy at that position, with copies of the original's components.
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			var copy = new GameObject(original.name + "(Clone)") { tag = original.tag, activeSelf = original.activeSelf };
			copy.transform.position = position;
			foreach (var c in original.components)
			{
				var clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy;
		}

		public static void Destroy(GameObject obj, float t) { SceneManager.destroys[obj] = t; }
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf { get; internal set; } = true;
		internal List<Component> components = new();
		internal List<IEnumerator> routines = new();
		internal bool started;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			SceneManager.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value) { activeSelf = value; }
		public T GetComponent<T>() where T : Component => (T)components.Find(c => c is T);
		public T AddComponent<T>() where T : Component, new() { var c = new T { gameObject = this }; components.Add(c); return c; }

		// Calls that method, private or public, on each component.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (var c in components.ToArray())
			{
				var m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				m?.Invoke(c, m.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}

	public class Transform
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public Transform parent;
		public GameObject gameObject;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public string tag => gameObject.tag;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) gameObject.routines.Add(routine); }
	}

	public class WaitForSeconds { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public struct Vector3 { public float x, y, z; public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; } }
	public struct Quaternion { public static Quaternion identity; }
	public class Collider2D : Component { }
	public class Rigidbody2D : Component { public float angularVelocity; }
	public class AudioClip : Object { }

	// No sound device: each clip played is recorded with the volume it played at.
	public class AudioSource : Component
	{
		public static List<(string clip, float volume)> played = new();
		public void PlayOneShot(AudioClip clip) { played.Add((clip.name, AudioListener.volume)); }
	}

	public static class AudioListener { public static float volume = 1; }
	public static class Time { public static float timeScale = 1, deltaTime; }
	public enum KeyCode { Escape }

	// The host presses a key; it is down during the next frame only.
	public static class Input
	{
		public static KeyCode? pressed;
		public static bool GetKeyDown(KeyCode key) => pressed == key;
	}

	public static class Random
	{
		static System.Random random = new();
		public static int Range(int min, int max) => random.Next(min, max);
		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, string> values = new();
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static string GetString(string key) => values[key];
		public static void SetString(string key, string value) { values[key] = value; }
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Application
	{
		public static int loadedLevel;
		public static bool quitRequested;
		public static void Quit() { quitRequested = true; }
		public static void LoadLevel(int index) { SceneManager.LoadScene(index); }
	}

	public class TooltipAttribute : System.Attribute { public TooltipAttribute(string tooltip) { } }
	public class AddComponentMenuAttribute : System.Attribute { public AddComponentMenuAttribute(string menuName) { } }
}

namespace UnityEngine.UI
{
	public class Text : Component { public string text; }
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// How the host builds the scene, and the live objects of the loaded one.
		public static System.Action build;
		public static List<GameObject> objects = new();
		internal static Dictionary<GameObject, float> destroys = new();

		// Drops every object with its coroutines and pending destroys, then builds the scene again.
		public static void LoadScene(int index)
		{
			objects.Clear();
			destroys.Clear();
			build();
		}

		// One frame of the player loop, seconds long before Time.timeScale. An object's behaviours start
		// in the first frame it is active in, and its coroutines end for good once it is not.
		public static void RunFrame(float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			foreach (var g in objects.ToArray())
			{
				if (!g.activeInHierarchy) { g.routines.Clear(); continue; }
				if (!g.started) { g.started = true; g.SendMessage("Start"); }
				g.SendMessage("Update");
				foreach (var e in g.routines.ToArray())
					if (!(e.Current is WaitForSeconds w && (w.seconds -= Time.deltaTime) > 0) && !e.MoveNext()) g.routines.Remove(e);
			}
			foreach (var g in new List<GameObject>(destroys.Keys))
				if ((destroys[g] -= Time.deltaTime) <= 0) { destroys.Remove(g); objects.Remove(g); }
			Input.pressed = null;
		}
	}
}
