// Stand-in for the Unity engine (not rebuilt): only what the scripts and the example call. Engine,
// at the bottom, is the host's part: the frame loop, taps and a text renderer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		bool active = true;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Engine.scene.Add (this);
		}

		public static GameObject Find (string name)
		{
			return Engine.scene.FirstOrDefault (g => g.active && g.name == name);
		}

		public void SetActive (bool value) { active = value; }
		public bool activeSelf { get { return active; } }

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T ();
			c.name = name;
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	// GUI elements place themselves in viewport units, 0 to 1.
	public class Transform : Component
	{
		public Vector3 position;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print (object message) { Console.WriteLine (message); }

		public void Invoke (string methodName, float time)
		{
			Engine.invokes.Add (Tuple.Create (Time.time + time, this, methodName));
		}
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = new Color (1, 1, 1, 1);

		// In pixels from the bottom-left of the screen.
		public Rect GetScreenRect ()
		{
			return new Rect (transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
		public Vector2 pixelOffset;
	}

	public class AudioSource : Behaviour
	{
		public void Play () { Console.WriteLine ("sound " + name); }
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}

		public bool Contains (Vector2 p)
		{
			return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
		}

		/// <summary>
		/// Unity's Rect.ToString labels each field with two decimals; this one prints bare numbers
		/// rounded to whole pixels.
		/// </summary>
		public override string ToString () { return string.Format ("({0:0}, {1:0}, {2:0}, {3:0})", x, y, width, height); }
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2 (float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2 (Vector3 v) { return new Vector2 (v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public static class Screen
	{
		/// <summary>
		/// Unity reports the device's size and lets no script set it; these plain fields start at
		/// 800 x 480 and tests set them.
		/// </summary>
		public static int width = 800, height = 480;
	}

	public static class Input
	{
		internal static bool tapped;
		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only button 0 is modelled, so any other button always reads false, unlike Unity, which
		/// reports each real button.
		/// </summary>
		public static bool GetMouseButtonDown (int button) { return button == 0 && tapped; }
	}

	public static class Time
	{
		public static float time { get; internal set; }
	}

	// Scenes are not written, so loading one only prints and keeps its name.
	public static class Application
	{
		public static string loadedLevelName { get; private set; }

		/// <summary>
		/// Unity destroys the open scene's objects on a load; here they all stay and keep running.
		/// </summary>
		public static void LoadLevel (string name)
		{
			Console.WriteLine ("LoadLevel " + name);
			loadedLevelName = name;
		}
	}

	// Kept in PlayerPrefs.txt in the working folder, as a device keeps them between runs.
	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		static Dictionary<string, string> All {
			get {
				if (prefs == null) {
					prefs = new Dictionary<string, string> ();
					if (File.Exists (file))
						foreach (string line in File.ReadAllLines (file)) {
							int tab = line.IndexOf ('\t');
							prefs [line.Substring (0, tab)] = line.Substring (tab + 1);
						}
				}
				return prefs;
			}
		}

		public static string GetString (string key)
		{
			string value;
			return All.TryGetValue (key, out value) ? value : "";
		}

		public static void SetString (string key, string value) { All [key] = value; }

		public static int GetInt (string key)
		{
			int value;
			int.TryParse (GetString (key), out value);
			return value;
		}

		public static void SetInt (string key, int value) { SetString (key, value.ToString ()); }

		/// <summary>
		/// Unity also writes the prefs to disk when the application quits; here only a call to Save
		/// writes the file.
		/// </summary>
		public static void Save () { File.WriteAllLines (file, All.Select (p => p.Key + "\t" + p.Value)); }
	}

	// Stand-in only: the host's part, which runs the open scene frame by frame.
	public static class Engine
	{
		internal static List<GameObject> scene = new List<GameObject> ();
		internal static List<Tuple<float, MonoBehaviour, string>> invokes = new List<Tuple<float, MonoBehaviour, string>> ();

		public static void NewScene ()
		{
			scene.Clear ();
			invokes.Clear ();
			Input.tapped = false;
			Time.time = 0;
		}

		// One frame of 1/30 s: Start for scripts not yet started, Update for all, then the due Invoke calls.
		public static void Frame ()
		{
			// Unity adds each frame's real duration to Time.time; here every frame adds exactly
			// 1/30 s.
			Time.time += 1f / 30;
			List<MonoBehaviour> scripts = scene.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<MonoBehaviour> ()).Where (m => m.enabled).ToList ();
			foreach (MonoBehaviour m in scripts.Where (m => !m.started)) {
				m.started = true;
				Call (m, "Start");
			}
			foreach (MonoBehaviour m in scripts)
				Call (m, "Update");
			Input.tapped = false;
			foreach (var i in invokes.Where (i => i.Item1 <= Time.time).ToList ()) {
				invokes.Remove (i);
				Call (i.Item2, i.Item3);
			}
		}

		static void Call (MonoBehaviour m, string method)
		{
			MethodInfo info = m.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (info != null)
				info.Invoke (m, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		public static void Run (float seconds)
		{
			for (int n = (int)Math.Round (seconds * 30); n > 0; n--)
				Frame ();
		}

		// The next frame reports mouse button 0 down at this pixel.
		public static void Tap (float x, float y)
		{
			Input.tapped = true;
			Input.mousePosition = new Vector3 (x, y, 0);
		}

		// The renderer's stand-in: a line for each GUITexture and GUIText that would be drawn.
		public static void Draw ()
		{
			foreach (GameObject g in scene.Where (g => g.activeSelf))
				foreach (Behaviour b in g.components.OfType<Behaviour> ().Where (b => b.enabled)) {
					if (b is GUITexture t)
						Console.WriteLine ("{0} {1} alpha {2:0.##}", g.name, t.GetScreenRect (), t.color.a);
					if (b is GUIText s)
						Console.WriteLine ("{0} \"{1}\"", g.name, s.text);
				}
		}
	}
}
