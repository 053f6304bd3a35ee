// Stand-in for the Unity engine (UnityEngine): Unity is the host program and is not rebuilt.
// It holds only the members that the game's scripts call, and follows Unity's rules for them:
// Awake, OnEnable, Start, Update and OnDisable found by name on the script's own class; Start once,
// before the first Update after activation; coroutines and Invoke run by the frames of Engine
// (Engine.cs), and stopped with their object. Sound, URLs and scene loads print one line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}

		public void SendMessage (string methodName)
		{
			gameObject.SendMessage (methodName);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			Engine.objects.Add (this);
		}

		public GameObject gameObject {
			get { return this; }
		}

		public bool activeSelf {
			get { return active; }
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T ();
			component.name = name;
			component.gameObject = this;
			components.Add (component);
			MonoBehaviour behaviour = component as MonoBehaviour;
			if (active && behaviour != null) {
				behaviour.activate ();
			}
			return component;
		}

		public T GetComponent<T> ()
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value)
		{
			if (active == value) {
				return;
			}
			active = value;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ()) {
				if (value) {
					behaviour.activate ();
				} else {
					behaviour.deactivate ();
				}
			}
		}

		public void SendMessage (string methodName)
		{
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ()) {
				behaviour.call (methodName);
			}
		}
	}

	public class MonoBehaviour : Component
	{
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();
		bool awoken;
		internal bool started;

		public Coroutine StartCoroutine (IEnumerator routine)
		{
			return Engine.startCoroutine (this, routine);
		}

		public Coroutine StartCoroutine (string methodName)
		{
			return StartCoroutine ((IEnumerator)find (methodName).Invoke (this, null));
		}

		public void StopCoroutine (IEnumerator routine)
		{
			Engine.stopCoroutine (routine);
		}

		public void Invoke (string methodName, float time)
		{
			Engine.invoke (this, methodName, time);
		}

		internal void activate ()
		{
			if (!awoken) {
				awoken = true;
				call ("Awake");
			}
			if (gameObject.activeSelf) {
				call ("OnEnable");
			}
		}

		internal void deactivate ()
		{
			call ("OnDisable");
			Engine.stopCoroutines (this);
		}

		internal void call (string methodName)
		{
			MethodInfo method = find (methodName);
			if (method != null) {
				method.Invoke (this, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}

		// Found on the most derived class that declares it, private or public, as Unity does.
		MethodInfo find (string methodName)
		{
			MethodInfo method;
			if (!methods.TryGetValue ((GetType (), methodName), out method)) {
				for (Type type = GetType (); method == null && type != typeof(MonoBehaviour); type = type.BaseType) {
					method = type.GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
						| BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				}
				methods [(GetType (), methodName)] = method;
			}
			return method;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int resumeFrame;
		internal double resumeTime;
		internal bool done;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public struct Color : IEquatable<Color>
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color (float r, float g, float b) : this (r, g, b, 1f)
		{
		}

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color white { get { return new Color (1f, 1f, 1f); } }
		public static Color yellow { get { return new Color (1f, 1f, 0f); } }
		public static Color green { get { return new Color (0f, 1f, 0f); } }
		public static Color red { get { return new Color (1f, 0f, 0f); } }
		public static Color blue { get { return new Color (0f, 0f, 1f); } }

		public bool Equals (Color other)
		{
			return r == other.r && g == other.g && b == other.b && a == other.a;
		}

		public override bool Equals (object other)
		{
			return other is Color && Equals ((Color)other);
		}

		public override int GetHashCode ()
		{
			return HashCode.Combine (r, g, b, a);
		}

		public static bool operator == (Color x, Color y)
		{
			return x.Equals (y);
		}

		public static bool operator != (Color x, Color y)
		{
			return !x.Equals (y);
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "RGBA({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###})", r, g, b, a);
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	// No device plays sound here: a played clip prints its name.
	public class AudioSource : Component
	{
		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine ("se: " + clip.name);
		}
	}

	// Kept as KEY=VALUE lines in prefs.txt under Application.persistentDataPath, written at each
	// change, so a saved game resumes in a later run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> values;
		static string loadedFrom;

		public static int GetInt (string key, int defaultValue)
		{
			int value;
			return load ().TryGetValue (key, out value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value)
		{
			load () [key] = value;
			Directory.CreateDirectory (Path.GetDirectoryName (loadedFrom));
			File.WriteAllLines (loadedFrom, values.Select (pair => pair.Key + "=" + pair.Value.ToString (CultureInfo.InvariantCulture)));
		}

		internal static void unload ()
		{
			values = null;
		}

		static Dictionary<string, int> load ()
		{
			string path = Path.Combine (Application.persistentDataPath, "prefs.txt");
			if (values == null || path != loadedFrom) {
				values = new Dictionary<string, int> ();
				loadedFrom = path;
				if (File.Exists (path)) {
					foreach (string line in File.ReadAllLines (path)) {
						int split = line.IndexOf ('=');
						int value;
						if (split > 0 && int.TryParse (line.Substring (split + 1), NumberStyles.Integer, CultureInfo.InvariantCulture, out value)) {
							values [line.Substring (0, split).Trim ()] = value;
						}
					}
				}
			}
			return values;
		}
	}

	public static class Application
	{
		// PERSISTENT_DATA_PATH when set, else a folder under the user's local application data.
		public static string persistentDataPath {
			get {
				string path = Environment.GetEnvironmentVariable ("PERSISTENT_DATA_PATH");
				if (string.IsNullOrEmpty (path)) {
					path = Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.LocalApplicationData,
						Environment.SpecialFolderOption.Create), "SchoolPoolEscape");
				}
				return path;
			}
		}

		// No browser here: the URL is printed.
		public static void OpenURL (string url)
		{
			Console.WriteLine ("url: " + url);
		}
	}
}

namespace UnityEngine.SceneManagement
{
	// Prints the scene and tells the host (Engine.loadedScene) which scene to build next.
	public static class SceneManager
	{
		public static void LoadScene (string sceneName)
		{
			Console.WriteLine ("scene: " + sceneName);
			Engine.loadedScene = sceneName;
		}
	}
}

namespace UnityEngine.EventSystems
{
}
