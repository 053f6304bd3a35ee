// The host's side of the Unity stand-in, which Unity itself would do: a fresh world (as a scene
// load or a new run), and frames. Run lets game time pass in fixed frames; each frame runs the
// pending Starts, then Update, then the coroutines and invokes that are due. Not a Unity API.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		public const float frameTime = 1f / 30f;
		// The scene that SceneManager.LoadScene asked for, for the host to build.
		public static string loadedScene;

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		static readonly List<Coroutine> coroutines = new List<Coroutine> ();
		static readonly List<(MonoBehaviour owner, string method, double time)> invokes = new List<(MonoBehaviour, string, double)> ();
		static double time;
		static double pending;
		static int frame;

		public static void NewWorld ()
		{
			objects.Clear ();
			coroutines.Clear ();
			invokes.Clear ();
			time = 0;
			pending = 0;
			loadedScene = null;
			PlayerPrefs.unload ();
		}

		public static void Run (float seconds)
		{
			pending += seconds;
			while (pending + 0.000001 >= frameTime) {
				pending -= frameTime;
				Frame ();
			}
		}

		public static void Frame ()
		{
			frame++;
			time += frameTime;
			Time.deltaTime = frameTime;
			foreach (MonoBehaviour behaviour in behaviours ()) {
				if (!behaviour.started && behaviour.gameObject.activeSelf) {
					behaviour.started = true;
					behaviour.call ("Start");
				}
			}
			foreach (MonoBehaviour behaviour in behaviours ()) {
				if (behaviour.started && behaviour.gameObject.activeSelf) {
					behaviour.call ("Update");
				}
			}
			foreach (Coroutine coroutine in coroutines.ToList ()) {
				if (!coroutine.done && frame >= coroutine.resumeFrame && time + 0.000001 >= coroutine.resumeTime) {
					step (coroutine);
				}
			}
			foreach (var due in invokes.Where (item => time + 0.000001 >= item.time).ToList ()) {
				invokes.Remove (due);
				due.owner.call (due.method);
			}
		}

		static List<MonoBehaviour> behaviours ()
		{
			return objects.ToList ().SelectMany (item => item.components.OfType<MonoBehaviour> ()).ToList ();
		}

		internal static Coroutine startCoroutine (MonoBehaviour owner, IEnumerator routine)
		{
			// As in Unity, an inactive object starts no coroutine.
			if (!owner.gameObject.activeSelf) {
				return null;
			}
			Coroutine coroutine = new Coroutine { owner = owner, routine = routine };
			coroutines.Add (coroutine);
			step (coroutine);
			return coroutine;
		}

		static void step (Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext ()) {
				stop (coroutine);
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.resumeFrame = wait == null ? frame + 1 : 0;
			coroutine.resumeTime = wait == null ? 0 : time + wait.seconds;
		}

		static void stop (Coroutine coroutine)
		{
			coroutine.done = true;
			coroutines.Remove (coroutine);
		}

		// Only the very iterator given: a new iterator of the same method stops nothing.
		internal static void stopCoroutine (IEnumerator routine)
		{
			foreach (Coroutine coroutine in coroutines.Where (item => item.routine == routine).ToList ()) {
				stop (coroutine);
			}
		}

		internal static void stopCoroutines (MonoBehaviour owner)
		{
			foreach (Coroutine coroutine in coroutines.Where (item => item.owner == owner).ToList ()) {
				stop (coroutine);
			}
		}

		internal static void invoke (MonoBehaviour owner, string method, float delay)
		{
			invokes.Add ((owner, method, time + delay));
		}
	}
}
