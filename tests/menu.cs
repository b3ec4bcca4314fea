// The menu: the arrows and previews, the level pictures and the tip pictures.
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the menu scene, index 1, through player commands. The tests cover the arrows stepping
/// menu_select with wrap-around, a level picture showing once enough right answers are saved,
/// loading a level through its fade, and the tip pictures and panel.
/// </summary>
public class menu : game
{
	[Fact]
	public void the_arrows_step_from_each_others_choice_with_wraps_and_show_its_preview ()
	{
		player.start (1);
		// The right arrow is at 540, 350 and the left at 40, 350. From the unset value 0, right
		// gives 1; left from 1 wraps to 9, and right from 9 wraps to 1.
		foreach ((string touch, int chosen) in new[] { ("touch 540 350", 1), ("touch 40 350", 9), ("touch 540 350", 1), ("touch 540 350", 2), ("touch 40 350", 1) }) {
			run (touch);
			Assert.Equal (chosen, PlayerPrefs.GetInt ("menu_select"));
			// Exactly one preview, the chosen one, covers the point 300, 420.
			Assert.Equal (new[] { "preview_" + chosen }, Engine.scene.Where (obj => obj.name.StartsWith ("preview_") && seen (obj.name, 300, 420)).Select (obj => obj.name));
		}
		// From a stored 0, left still wraps to 9.
		PlayerPrefs.SetInt ("menu_select", 0);
		run ("touch 40 350");
		Assert.Equal (9, PlayerPrefs.GetInt ("menu_select"));
	}

	[Fact]
	public void a_chosen_level_shows_from_enough_right_answers_and_is_parked_below ()
	{
		PlayerPrefs.SetInt ("menu_select", 3);
		foreach ((int total, bool shown) in new[] { (10, true), (11, true), (9, false) }) {
			PlayerPrefs.SetInt ("total_correct", total);
			player.start (1);
			// A shown picture sits at 640 / 3.55, about 180 pixels; a hidden one is parked at
			// 1280, off screen.
			Assert.Equal (shown ? Screen.width / 3.55f : Screen.width * 2, texture ("level_3").pixelInset.x);
		}
	}

	[Fact]
	public void touching_an_unlocked_level_loads_it_and_a_locked_one_stays_hidden ()
	{
		PlayerPrefs.SetInt ("total_correct", 5);
		PlayerPrefs.SetInt ("menu_select", 3);
		player.start (1);
		// With only 5 right answers, level 3 stays hidden: the touch lands on coming and no level
		// loads.
		run ("touch 250 100", "wait 3");
		Assert.Equal (1, Application.loadedLevel);
		Assert.True (seen ("coming", 250, 100));
		Assert.False (seen ("level_3", 250, 100));
		run ("touch 40 350");
		Assert.True (seen ("level_2", 250, 100));
		run ("touch 250 100", "wait 2");
		Assert.True (texture ("fade").color.a > 0.3f);
		// About 3 seconds after the touch, Level_2 is loaded.
		run ("wait 1");
		Assert.Equal ("Level_2", Engine.build_list [Application.loadedLevel]);
	}

	[Fact]
	public void a_tip_picture_is_the_one_of_its_box_number ()
	{
		for (int n = 0; n <= 12; n++) {
			// Case 0 stores tips_013, which the test expects to show picture tip_1.
			PlayerPrefs.SetString ("tips_no", n == 0 ? "tips_013" : "tips_0" + n.ToString ("00"));
			player.start (1);
			Assert.Equal (n == 0 ? 1 : n, part<tips_render> ("level_tips").tips_no);
			Assert.Equal ("tip_" + (n == 0 ? 1 : n), texture ("level_tips").texture.name);
		}
	}

	[Fact]
	public void the_tip_panel_opens_a_box_shows_its_picture_and_touching_it_frees_the_box ()
	{
		player.start (1);
		run ("touch 600 900", "wait 1");
		Assert.Equal (1, PlayerPrefs.GetInt ("tips_on"));
		Assert.True (texture ("tips_panel").pixelInset.y <= Screen.height / 2);
		// Touching box 5 at 150, 760 opens a copy of level_tips that covers the middle of the
		// screen.
		run ("touch 150 760", "wait 0.1");
		GameObject tip = GameObject.Find ("level_tips(Clone)");
		Assert.Equal ("tip_5", tip.guiTexture.texture.name);
		Assert.True (tip.guiTexture.HitTest (new Vector3 (320, 500, 0)));
		Assert.True (part<tips_box> ("tips_005").show_tips);
		run ("touch 320 500", "wait 1");
		Assert.False (tip);
		Assert.False (part<tips_box> ("tips_005").show_tips);
	}
}
