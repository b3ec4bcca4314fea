// What the tests share: a fresh engine on a 640 by 960 screen, objects made of the game's parts,
// and frames of 1/30 s with the input of the test's own.
using System.Linq;
using UnityEngine;

[assembly: Xunit.CollectionBehavior (DisableTestParallelization = true)]

public static class game
{
	public static void reset ()
	{
		Screen.width = 640;
		Screen.height = 960;
		PlayerPrefs.path = null;
		Engine.build_list = new[] { "test" };
		Engine.builder = scene => { };
		Engine.load (0);
	}

	// An object with a GUI texture and the named parts; the last part is returned.
	public static T make<T> (string name, params string[] parts) where T : Component
	{
		GameObject obj = new GameObject (name);
		obj.AddComponent ("GUITexture");
		foreach (string part in parts)
			obj.AddComponent (part);
		return (T)obj.GetComponent (typeof(T).Name);
	}

	public static GUITexture template (string name)
	{
		GUITexture texture = make<GUITexture> (name);
		Engine.scene.Remove (texture.gameObject);
		return texture;
	}

	// A film of Level_1 in the grid's slot 3, as its scene would hold it.
	public static movie_gui movie ()
	{
		movie_gui movie = make<movie_gui> ("movie_03", "movie_gui");
		movie.scene_no = 3;
		movie.imdb_no = "0010003";
		movie.film_name = "film 1-03";
		movie.this_tex = movie.guiTexture;
		movie.outline_tex = template ("outline");
		movie.correct_tex = template ("tick");
		movie.sound_effect_1 = new AudioClip { name = "correct" };
		return movie;
	}

	public static Texture2D[] art (string name, int count)
	{
		return Enumerable.Range (1, count).Select (n => new Texture2D { name = name + "_" + n }).ToArray ();
	}

	public static bool frame (params Vector2[] touches)
	{
		return Engine.frame (1 / 30f, touches.Select (at => new Touch { position = at, phase = TouchPhase.Began }).ToArray ());
	}
}
