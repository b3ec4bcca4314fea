// A stand-in for the Unity engine, written from the game's calls: the host's side of it. The host
// (the example player, the tests) names the scenes and builds them, and steps the frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		// The scene names in build order, and what makes the objects of the named scene.
		public static string[] build_list = new string[0];
		public static Action<string> builder;

		// The live objects; an object taken out of it stands outside the scene as a template.
		public static List<GameObject> scene = new List<GameObject> ();

		// What OnGUI drew in the last frame, in GUI rects (from the top left).
		public static List<(string kind, Rect rect, string text)> drawn = new List<(string, Rect, string)> ();

		// The player log: lines are kept here, and added to the file where one is named.
		public static List<string> log = new List<string> ();
		public static string log_path;

		static List<(GameObject obj, float time)> doomed = new List<(GameObject, float)> ();
		static List<(MonoBehaviour owner, IEnumerator routine)> waiting = new List<(MonoBehaviour, IEnumerator)> ();
		static List<(MonoBehaviour owner, IEnumerator routine)> started = new List<(MonoBehaviour, IEnumerator)> ();

		// Every object of the scene is destroyed, and the builder makes the scene of that index.
		public static void load (int index)
		{
			foreach (GameObject obj in scene.ToArray ())
				remove (obj);
			doomed.Clear ();
			waiting.Clear ();
			started.Clear ();
			Application.loadedLevel = index;
			builder (build_list [index]);
		}

		// One frame: the new behaviours' Awake then Start, every Update, the coroutines that wait
		// for this frame, every OnGUI, then what waits for the frame's end. True when the game
		// asked to quit and did not call it off.
		public static bool frame (float delta_time, Touch[] touches, params KeyCode[] keys)
		{
			Time.deltaTime = delta_time;
			Time.time += delta_time;
			Input.touches = touches;
			Input.keys = keys;
			List<MonoBehaviour> live = new List<MonoBehaviour> ();
			foreach (GameObject obj in scene)
				foreach (Component part in obj.components)
					if (part is MonoBehaviour behaviour)
						live.Add (behaviour);
			foreach (MonoBehaviour behaviour in live)
				if (behaviour.stage == 0) {
					behaviour.stage = 1;
					send (behaviour, "Awake");
				}
			foreach (MonoBehaviour behaviour in live)
				if (behaviour.stage == 1) {
					behaviour.stage = 2;
					send (behaviour, "Start");
				}
			foreach (MonoBehaviour behaviour in live)
				send (behaviour, "Update");
			List<(MonoBehaviour owner, IEnumerator routine)> due = waiting;
			waiting = started;
			started = new List<(MonoBehaviour, IEnumerator)> ();
			foreach ((MonoBehaviour owner, IEnumerator routine) in due)
				if (advance (owner, routine))
					waiting.Add ((owner, routine));
			drawn.Clear ();
			foreach (MonoBehaviour behaviour in live)
				send (behaviour, "OnGUI");

			foreach ((GameObject obj, float time) in doomed.FindAll (item => item.time <= Time.time))
				remove (obj);
			doomed.RemoveAll (item => item.time <= Time.time);
			bool quit = Application.quit && !Application.cancel_quit;
			Application.quit = Application.cancel_quit = false;
			if (Application.level_to_load >= 0)
				load (Application.level_to_load);
			Application.level_to_load = -1;
			return quit;
		}

		public static void write (string line)
		{
			log.Add (line);
			if (log_path != null)
				File.AppendAllText (log_path, line + "\n");
		}

		internal static void destroy (GameObject obj, float time)
		{
			doomed.Add ((obj, time));
		}

		// Runs at once up to the first yield; after that, once after each frame's Updates.
		internal static void start_coroutine (MonoBehaviour owner, IEnumerator routine)
		{
			if (advance (owner, routine))
				started.Add ((owner, routine));
		}

		static bool advance (MonoBehaviour owner, IEnumerator routine)
		{
			try {
				return owner && routine.MoveNext ();
			} catch (Exception e) {
				write (e.ToString ());
				return false;
			}
		}

		// An exception in a message goes to the log and the frame goes on, as in the engine.
		static void send (MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType ().GetMethod (message, Type.EmptyTypes);
			try {
				method?.Invoke (behaviour, null);
			} catch (TargetInvocationException e) {
				write (e.InnerException.ToString ());
			}
		}

		static void remove (GameObject obj)
		{
			obj.destroyed = true;
			foreach (Component part in obj.components)
				part.destroyed = true;
			scene.Remove (obj);
		}
	}
}
