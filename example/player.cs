// The player: it does the engine's part for the game. It builds each scene from the game's own
// classes, runs the frames at 30 a second, and takes typed commands for the touches and keys.
// The art is placeholder: blank textures named after what they stand for.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Runs the game from text commands on standard input. Main loads saved preferences, starts the
/// title scene and hands each line to command. command turns a line into one or more frames at 30 a
/// second, carrying touches, a key or keyboard input, or into a text report from show. start sets
/// the screen and the scene list, gives Engine the build method and loads a scene; build then makes
/// that scene's objects through make and template and fills in their fields. The quit flag is
/// shared state: frame raises it, Main and the wait command stop on it, and start clears it.
/// </summary>
public static class player
{
	// Where cheat downloads its picture from: the setting CHEAT_URL, else the class's own url.
	public static string cheat_url = Environment.GetEnvironmentVariable ("CHEAT_URL");

	/// <summary>
	/// Once the game has quit in any frame, this stays true until start clears it.
	/// </summary>
	public static bool quit;

	public static void Main ()
	{
		Engine.log_path = "Player.log";
		PlayerPrefs.load ("PlayerPrefs.txt");
		start (0);
		string line;
		while (!quit && (line = Console.ReadLine ()) != null) {
			string said;
			try {
				said = command (line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException) {
				said = "unknown command: " + line;
			}
			if (said != null)
				Console.WriteLine (said);
		}
		// This prints "quit" only when the game itself quit, not when input simply ran out.
		if (quit)
			Console.WriteLine ("quit");
	}

	// Loads the scene of that index and runs one frame.
	public static void start (int scene)
	{
		Screen.width = 640;
		Screen.height = 960;
		// The indices are 0 for title, 1 for menu and 2 to 10 for Level_1 to Level_9, so start(2)
		// enters Level_1.
		Engine.build_list = new[] { "title", "menu" }.Concat (Enumerable.Range (1, 9).Select (n => "Level_" + n)).ToArray ();
		Engine.builder = build;
		quit = false;
		Engine.load (scene);
		// An empty first frame lets the new behaviours run Awake and Start before any input
		// arrives.
		frame (new Touch[0]);
	}

	public static void frame (Touch[] touches, params KeyCode[] keys)
	{
		// The |= keeps a quit seen in any earlier frame, so a later frame cannot reset it.
		quit |= Engine.frame (1 / 30f, touches, keys);
	}

	// Carries out one typed command; returns what it has to say, or null.
	public static string command (string line)
	{
		// This splits the line into the command word and the rest. For "type hello world", rest is
		// "hello world", spaces kept.
		string[] words = line.Trim ().Split (' ', 2);
		string rest = words.Length > 1 ? words [1] : "";
		iPhoneKeyboard keyboard = iPhoneKeyboard.current;
		switch (words [0]) {
		case "touch":
			string[] at = rest.Split (' ');
			// The touch is in pixels from the bottom left and lasts one frame in the Began phase,
			// so "touch 346 95" gives the position (346, 95).
			frame (new[] { new Touch { position = new Vector2 (number (at [0]), number (at [1])), phase = TouchPhase.Began } });
			return null;
		case "escape":
			frame (new Touch[0], KeyCode.Escape);
			return null;
		case "type":
		case "done":
			if (keyboard == null || !keyboard.active)
				return "no keyboard is open";
			if (words [0] == "type")
				keyboard.text = rest;
			else
				keyboard.finish ();
			frame (new Touch[0]);
			return null;
		case "wait":
			// Seconds become frames at 30 a second, rounded: wait 0.1 gives 3 frames and wait 2
			// gives 60. Zero or a negative value gives none, and a quit ends the run early.
			for (int n = (int)Math.Round (number (rest) * 30); n > 0 && !quit; n--)
				frame (new Touch[0]);
			return null;
		case "show":
			return show ();
		}
		return "unknown command: " + line;
	}

	// The scene's name and what is on the screen, placed in touch coordinates (pixels from the
	// bottom left).
	public static string show ()
	{
		List<string> lines = new List<string> { "scene " + Engine.build_list [Application.loadedLevel] };
		foreach (GameObject obj in Engine.scene) {
			Vector3 at = obj.transform.position;
			GUITexture texture = obj.guiTexture;
			if (texture != null) {
				Rect inset = texture.pixelInset;
				// The inset is shifted by the position times the screen size, as in HitTest. An
				// inset at x 160, width 320, at position x 0.5 becomes x 480..800.
				inset.x += at.x * Screen.width;
				inset.y += at.y * Screen.height;
				// Only textures that overlap the screen at least partly are listed, so pictures
				// parked far off screen are left out.
				if (inset.x < Screen.width && inset.x + inset.width > 0 && inset.y < Screen.height && inset.y + inset.height > 0)
					lines.Add (obj.name + ": " + place (inset) + " z " + at.z + " alpha " + texture.color.a.ToString ("0.##") + " " + texture.texture?.name);
			}
			if (obj.guiText != null)
				lines.Add (obj.name + ": text at x " + obj.guiText.pixelOffset.x.ToString ("0") + " y " + obj.guiText.pixelOffset.y.ToString ("0") + " z " + at.z + " \"" + obj.guiText.text.Replace ("\n", "\\n") + "\"");
			if (obj.GetComponent ("Light") is Light light)
				lines.Add (obj.name + ": light " + light.intensity.ToString ("0.##"));
			Vector3 turned = obj.transform.eulerAngles;
			if (turned.x != 0 || turned.y != 0 || turned.z != 0)
				lines.Add (obj.name + ": turned " + turned.x.ToString ("0.#") + " " + turned.y.ToString ("0.#") + " " + turned.z.ToString ("0.#"));
		}
		// GUI rects run from the top left, so y is flipped: a rect at y 0 with height 100 shows as
		// y 860..960 on the 960-pixel screen.
		foreach ((string kind, Rect rect, string text) in Engine.drawn)
			lines.Add (kind + " \"" + text + "\": " + place (new Rect (rect.x, Screen.height - rect.y - rect.height, rect.width, rect.height)));
		if (iPhoneKeyboard.current != null && iPhoneKeyboard.current.active)
			lines.Add ("keyboard \"" + iPhoneKeyboard.current.text + "\"");
		return string.Join ("\n", lines);
	}

	static string place (Rect rect)
	{
		return "x " + rect.x.ToString ("0") + ".." + (rect.x + rect.width).ToString ("0") + " y " + rect.y.ToString ("0") + ".." + (rect.y + rect.height).ToString ("0");
	}

	static float number (string text)
	{
		// Invariant culture makes a dot the decimal mark whatever the machine's locale.
		return float.Parse (text, CultureInfo.InvariantCulture);
	}

	// Makes the scene's objects, with the fields that its editor would have set.
	static void build (string scene)
	{
		if (scene == "title") {
			make ("background", null, "background_rotate");
			make ("light", null, "Light", "lighting");
			GameObject spot = make ("point_light", null, "Light", "point_light");
			spot.transform.position = new Vector3 (-20, 0, 0);
			make ("theatre", "theatre", "theatre_setting");
			make ("title", "title", "title_gui");
			get<main_gui_2> (make ("logo", "logo_0", "main_gui_2")).pictureArray = art ("logo", 0, 3);
			play_button play = get<play_button> (make ("play", "play_0", "play_button"));
			play.point_light = spot.transform;
			play.button_tex = play.guiTexture;
			play.pictureArray = art ("play", 0, 2);
			get<exit_button> (make ("exit", "exit_0", "exit_button")).pictureArray = art ("exit", 0, 3);
			make ("touch_to_start", "touch_to_start", "fade_in").guiTexture.pixelInset = new Rect (160, 300, 320, 60);
			start_button start = get<start_button> (make ("start", "start_0", "start_button"));
			start.fade_tex = make ("fade", "black").guiTexture;
			start.button_tex = start.guiTexture;
			start.pictureArray = art ("start", 0, 3);
			cheat square = get<cheat> (make ("cheat", "cheat", "cheat"));
			// The component keeps its own url when no override is set.
			square.url = cheat_url ?? square.url;
			make ("keyboard", null, "keyboard");
		} else if (scene == "menu") {
			make ("L", "left", "L_button");
			make ("R", "right", "R_button");
			GUITexture fade = make ("fade", "black").guiTexture;
			for (int n = 1; n <= 9; n++) {
				get<level_show> (make ("preview_" + n, "preview_" + n, "level_show")).this_num = n;
				level_button level = get<level_button> (make ("level_" + n, "level_" + n + "_0", "level_button"));
				level.to_level = n;
				level.fade_tex = fade;
				level.pictureArray = art ("level_" + n, 0, 2);
			}
			make ("coming", "coming", "coming");
			make ("logo", "logo", "main_gui");
			tips_2 panel = get<tips_2> (make ("tips_panel", "tips_panel", "tips_2"));
			panel._box = template ("_box", "tip_box", "tips_box").guiTexture;
			panel.tips_tex = art ("tip_box");
			tips_render tip = get<tips_render> (make ("level_tips", "tip_1", "tips_render"));
			// The picture is parked at twice the screen size, off screen, so show omits it and no
			// touch on the screen hits it.
			tip.guiTexture.pixelInset = new Rect (Screen.width * 2, Screen.height * 2, 1, 1);
			tip.tips_tex = art ("tip", 1, 12);
		} else {
			int n = int.Parse (scene.Substring ("Level_".Length));
			GUITexture outline = template ("outline", "outline").guiTexture;
			GUITexture tick = template ("tick", "tick").guiTexture;
			for (int k = 1; k <= 12; k++) {
				movie_gui movie = get<movie_gui> (make ("movie_" + k.ToString ("00"), "still_" + n + "_" + k, "movie_gui"));
				movie.scene_no = k;
				// For Level_1, film 3, this gives "0010003", the film name "film 1-03" and main_no
				// "0103".
				movie.imdb_no = "00" + n + "00" + k.ToString ("00");
				movie.film_name = "film " + n + "-" + k.ToString ("00");
				movie.tips = "hint for " + movie.film_name;
				movie.main_no = n.ToString ("00") + k.ToString ("00");
				movie.this_tex = movie.guiTexture;
				movie.outline_tex = outline;
				movie.correct_tex = tick;
				movie.name_tex = art ("name_" + n + "_" + k);
				movie.sound_effect_1 = new AudioClip { name = "correct" };
			}
			make ("tips", "hint_panel", "tips");
		}
		make ("return", null, "return_button");
	}

	// An object with the given parts, and a GUI texture showing the named art where one is named.
	static GameObject make (string name, string texture, params string[] parts)
	{
		GameObject obj = new GameObject (name);
		if (texture != null)
			((GUITexture)obj.AddComponent ("GUITexture")).texture = art (texture);
		foreach (string part in parts)
			obj.AddComponent (part);
		return obj;
	}

	// The same, standing outside the scene: the game copies it into the scene.
	static GameObject template (string name, string texture, params string[] parts)
	{
		GameObject obj = make (name, texture, parts);
		// The object is taken out of the live list without being destroyed. It gets no messages
		// and Find cannot see it, yet it still converts to true and can be copied.
		Engine.scene.Remove (obj);
		return obj;
	}

	static T get<T> (GameObject obj) where T : Component
	{
		return (T)obj.GetComponent (typeof(T).Name);
	}

	static Texture2D art (string name)
	{
		return new Texture2D { name = name };
	}

	static Texture2D[] art (string name, int first, int count)
	{
		// The names run from first onward: art("logo", 0, 3) gives logo_0, logo_1 and logo_2.
		return Enumerable.Range (first, count).Select (n => art (name + "_" + n)).ToArray ();
	}
}
