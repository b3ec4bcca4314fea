// A stand-in for the Unity engine, written from the game's calls: the screen, input, the
// on-screen keyboard and the sound device (stand-ins that the host drives), saved preferences,
// scene loading and downloads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width, height;
	}

	public static class Time
	{
		public static float time { get; internal set; }

		public static float deltaTime { get; internal set; }
	}

	public static class Input
	{
		internal static KeyCode[] keys = new KeyCode[0];

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKeyDown (KeyCode key)
		{
			return keys.Contains (key);
		}
	}

	// GUI rects are measured from the top left, touches from the bottom left.
	public static class GUI
	{
		public static bool Button (Rect position, string text)
		{
			Engine.drawn.Add (("button", position, text));
			return Input.touches.Any (touch => touch.phase == TouchPhase.Began && position.contains (touch.position.x, Screen.height - touch.position.y));
		}

		public static void Label (Rect position, string text)
		{
			Engine.drawn.Add (("label", position, text));
		}
	}

	public enum iPhoneKeyboardType
	{
		Default
	}

	// The on-screen keyboard: a device that the host types into and finishes.
	public class iPhoneKeyboard
	{
		public static iPhoneKeyboard current;

		public string text;
		public bool active = true;
		public bool done;

		// One at a time: opening one finishes the one before.
		public static iPhoneKeyboard Open (string text, iPhoneKeyboardType keyboardType)
		{
			current?.finish ();
			return current = new iPhoneKeyboard { text = text };
		}

		public void finish ()
		{
			active = false;
			done = true;
		}
	}

	// Kept in the plain text file that the host names, a key=value line each; in memory where
	// none is named.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, string> values = new Dictionary<string, string> ();
		static string file;

		// Naming the file (or none) forgets what was kept before and reads what the file holds.
		public static void load (string path)
		{
			file = path;
			values.Clear ();
			if (file != null && File.Exists (file))
				foreach (string line in File.ReadAllLines (file))
					values [line.Substring (0, line.IndexOf ('='))] = line.Substring (line.IndexOf ('=') + 1);
		}

		public static int GetInt (string key)
		{
			int.TryParse (GetString (key), out int value);
			return value;
		}

		public static void SetInt (string key, int value)
		{
			SetString (key, value.ToString ());
		}

		public static string GetString (string key)
		{
			return values.TryGetValue (key, out string value) ? value : "";
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
			if (file != null)
				File.WriteAllLines (file, values.Select (pair => pair.Key + "=" + pair.Value));
		}
	}

	// A load or a quit takes effect at the end of the frame; a quit is called off by CancelQuit
	// in the same frame.
	public static class Application
	{
		internal static int level_to_load = -1;
		internal static bool quit, cancel_quit;

		public static int loadedLevel { get; internal set; }

		public static void LoadLevel (int index)
		{
			level_to_load = index;
		}

		public static void LoadLevel (string name)
		{
			LoadLevel (Array.IndexOf (Engine.build_list, name));
		}

		public static void Quit ()
		{
			quit = true;
		}

		public static void CancelQuit ()
		{
			cancel_quit = true;
		}
	}

	// The sound device: a clip played is a line in the player log.
	public class AudioSource
	{
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position)
		{
			Engine.write ("sound " + clip.name);
		}
	}

	// Downloads over HTTP for real, before the coroutine that waits for it goes on.
	public class WWW
	{
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };

		public Texture2D texture;

		public WWW (string url)
		{
			try {
				texture = new Texture2D { name = url, bytes = client.GetByteArrayAsync (url).Result };
			} catch (Exception e) {
				Engine.write ("WWW " + url + ": " + e.GetBaseException ().Message);
			}
		}
	}
}
