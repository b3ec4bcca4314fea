// A level: guessing films, the hint panel, and the back key through the scenes.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays Level_1 through player commands and checks the results in preferences, the log and the
/// scene. The tests cover guesses typed on the on-screen keyboard, the twelve-film grid, the hint
/// panel and its line breaks, and the back key. Touch coordinates are in pixels from the bottom
/// left.
/// </summary>
public class level : game
{
	// Level_1, entered as the menu's level picture leaves it: no film picked for the hint.
	static void enter ()
	{
		PlayerPrefs.SetString ("tips_no", "0000");
		// Index 2 in the build list is Level_1.
		player.start (2);
	}

	[Fact]
	public void a_guess_counts_when_it_holds_the_film_name_in_any_case_or_the_imdb_number ()
	{
		// Only the first 16 characters of a guess are kept, so in the third case the film name
		// falls past the cut and does not count.
		foreach ((string typed, bool counts) in new[] { ("I saw FILM 1-03!", true), ("0010003", true), ("xxxxxxxxxxxxxxxxfilm 1-03", false) }) {
			// Preferences are cleared for each case so every count starts at zero.
			PlayerPrefs.load (null);
			enter ();
			// This touch picks film 3, and wait 0.1 runs 3 frames.
			run ("touch 346 95", "type " + typed, "wait 0.1");
			Assert.Equal (typed.Substring (0, Math.Min (16, typed.Length)), part<movie_gui> ("movie_03").guess);
			Assert.Equal (counts ? 1 : 0, PlayerPrefs.GetInt ("total_correct"));
		}
	}

	[Fact]
	public void a_right_guess_counts_once_starts_solved_and_shows_the_films_name ()
	{
		enter ();
		movie_gui[] movies = Engine.scene.Select (obj => obj.GetComponent ("movie_gui") as movie_gui).Where (movie => movie != null).ToArray ();
		Assert.Equal (4, movies.Select (movie => movie.pixel_x).Distinct ().Count ());
		Assert.Equal (3, movies.Select (movie => movie.pixel_y).Distinct ().Count ());
		Assert.Equal (12, Engine.scene.Count (obj => obj.name == "outline(Clone)"));
		run ("touch 346 95");
		// The touched picture widens to 960 / 2.5 = 384 pixels.
		Assert.Equal (Screen.height / 2.5f, texture ("movie_03").pixelInset.width);
		run ("type film 1-04", "wait 0.1");
		Assert.Equal (0, PlayerPrefs.GetInt ("total_correct"));
		// Typing on after a right guess and then closing the keyboard still counts the guess once.
		run ("type Film 1-03", "type film 1-03 again", "done");
		Assert.Equal (1, PlayerPrefs.GetInt ("total_correct"));
		Assert.Equal (1, PlayerPrefs.GetInt ("0010003"));
		Assert.Equal (new[] { "sound correct" }, Engine.log.Where (line => line.StartsWith ("sound")));
		Assert.NotNull (GameObject.Find ("tick(Clone)"));
		// Preferences survive the reload, so the solved film shows its tick again.
		enter ();
		Assert.NotNull (GameObject.Find ("tick(Clone)"));
		run ("touch 346 95");
		// A solved film opens no new keyboard, so the one closed by done stays current.
		Assert.False (iPhoneKeyboard.current.active);
		GameObject name = GameObject.Find ("name_gui_obj0103");
		Assert.Equal ("name_1_3", name.guiTexture.texture.name);
		run ("wait 2");
		Assert.True (name.guiTexture.color.a < 0.5f);
		// About 3.1 seconds after the touch, the name object is destroyed.
		run ("wait 1.1");
		Assert.False (name);
	}

	[Fact]
	public void a_hint_breaks_after_every_6_characters_but_the_last ()
	{
		enter ();
		PlayerPrefs.SetString ("tips_no", "movie_01");
		// Twelve characters break once, at 6. Fourteen also break once, leaving 8 characters on
		// the last line.
		foreach ((string hint, string shown) in new[] { ("abcdef", "abcdef"), ("abcdefghijkl", "abcdef\nghijkl"), ("abcdefghijklmn", "abcdef\nghijklmn") }) {
			part<movie_gui> ("movie_01").tips = hint;
			player.frame (new Touch[0]);
			Assert.Equal (shown, part<tips> ("tips").m);
		}
	}

	[Fact]
	public void the_hint_panel_slides_open_with_the_last_films_hint_and_a_touch_closes_it ()
	{
		enter ();
		run ("touch 60 228", "touch 320 900", "wait 2");
		Assert.True (texture ("tips").pixelInset.y <= Screen.height / 2);
		// The 18-character hint for film 5 is broken into three lines of 6.
		Assert.Equal ("hint f\nor fil\nm 1-05", GameObject.Find ("tips_obj").guiText.text);
		run ("touch 630 100", "wait 2");
		Assert.Null (GameObject.Find ("tips_obj"));
		Assert.True (texture ("tips").pixelInset.y >= Screen.height / 1.12f);
		// A touch on the panel while it slides closed leaves it closing.
		run ("touch 320 900", "wait 2", "touch 630 100", "wait 0.3", "touch 320 700", "wait 3");
		Assert.True (texture ("tips").pixelInset.y >= Screen.height / 1.12f);
	}

	[Fact]
	public void the_back_key_goes_from_a_level_to_the_menu_to_the_title_and_quits ()
	{
		enter ();
		run ("escape");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Equal (" ", PlayerPrefs.GetString ("tips"));
		run ("escape");
		Assert.Equal (0, Application.loadedLevel);
		Assert.False (player.quit);
		run ("escape");
		Assert.True (player.quit);
	}
}
