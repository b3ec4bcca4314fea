// The first commit's rules, driven through the stand-in's frames and keyboard.
using UnityEngine;
using Xunit;

public class rules
{
	[Fact]
	public void tips_render_shows_the_texture_of_the_box_number ()
	{
		for (int n = 0; n <= 12; n++) {
			game.reset ();
			PlayerPrefs.SetString ("tips_no", n == 0 ? "tips_013" : "tips_0" + n.ToString ("00"));
			tips_render tip = game.make<tips_render> ("level_tips", "tips_render");
			tip.tips_tex = game.art ("tip", 12);
			game.frame ();
			Assert.Equal (n == 0 ? 1 : n, tip.tips_no);
			Assert.Equal (n == 0 ? "tip_1" : "tip_" + n, tip.guiTexture.texture.name);
		}
	}

	[Fact]
	public void level_button_shows_when_chosen_and_unlocked_and_is_parked_below ()
	{
		foreach ((int total, bool shown) in new[] { (10, true), (11, true), (9, false) }) {
			game.reset ();
			PlayerPrefs.SetInt ("menu_select", 3);
			PlayerPrefs.SetInt ("total_correct", total);
			level_button level = game.make<level_button> ("level_3", "level_button");
			level.to_level = 3;
			level.fade_tex = game.make<GUITexture> ("fade");
			level.pictureArray = game.art ("level_3", 2);
			game.frame ();
			Assert.Equal (shown ? Screen.width / 3.55f : Screen.width * 2, level.guiTexture.pixelInset.x);
			Assert.Equal (shown, level.guiTexture.HitTest (new Vector3 (250, 100, 0)));
		}
	}

	[Fact]
	public void movie_gui_counts_a_guess_holding_the_film_name_or_the_imdb_number ()
	{
		foreach ((string typed, bool counts) in new[] { ("I saw FILM 1-03!", true), ("0010003", true), ("film 1-3", false), ("xxxxxxxxxxxxxxxxfilm 1-03", false) }) {
			game.reset ();
			movie_gui movie = game.movie ();
			game.frame ();
			game.frame (new Vector2 (movie.pixel_x + 5, movie.pixel_y + 5));
			iPhoneKeyboard.current.text = typed;
			game.frame ();
			game.frame ();
			Assert.Equal (typed.Substring (0, System.Math.Min (16, typed.Length)), movie.guess);
			Assert.Equal (counts ? 1 : 0, PlayerPrefs.GetInt ("total_correct"));
			Assert.Equal (counts ? 1 : 0, PlayerPrefs.GetInt ("0010003"));
		}
	}
}
