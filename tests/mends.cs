// The arrows, the hint text and the cheat picture, as mended.
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class mends
{
	public mends ()
	{
		game.reset ();
	}

	[Fact]
	public void each_arrow_steps_from_the_value_the_other_saved_and_wraps ()
	{
		game.make<L_button> ("L", "L_button");
		game.make<R_button> ("R", "R_button");
		game.frame ();
		Vector2 l = new Vector2 (40, 350), r = new Vector2 (540, 350);
		game.frame (r);
		Assert.Equal (1, PlayerPrefs.GetInt ("menu_select"));
		game.frame (l);
		Assert.Equal (9, PlayerPrefs.GetInt ("menu_select"));
		game.frame (r);
		Assert.Equal (1, PlayerPrefs.GetInt ("menu_select"));
		game.frame (r);
		game.frame (l);
		Assert.Equal (1, PlayerPrefs.GetInt ("menu_select"));
		PlayerPrefs.SetInt ("menu_select", 0);
		game.frame (l);
		Assert.Equal (9, PlayerPrefs.GetInt ("menu_select"));
	}

	[Fact]
	public void check_tips_breaks_after_every_6_characters_but_the_last ()
	{
		tips panel = game.make<tips> ("tips", "tips");
		movie_gui movie = game.movie ();
		PlayerPrefs.SetString ("tips_no", "movie_03");
		foreach ((string hint, string shown) in new[] { ("abcdef", "abcdef"), ("abcdefghijkl", "abcdef\nghijkl"), ("abcdefghijklmn", "abcdef\nghijklmn") }) {
			movie.tips = hint;
			game.frame ();
			Assert.Equal (shown, panel.m);
		}
	}

	[Fact]
	public void a_touch_downloads_the_cheat_picture_and_calls_off_a_quit ()
	{
		TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop ();
		HttpListener server = new HttpListener ();
		server.Prefixes.Add ("http://127.0.0.1:" + port + "/");
		server.Start ();
		byte[] picture = { 137, 80, 78, 71, 1, 2, 3 };
		Task.Run (() => {
			HttpListenerContext context = server.GetContext ();
			context.Response.OutputStream.Write (picture);
			context.Response.Close ();
		});
		cheat square = game.make<cheat> ("cheat", "cheat", "return_button");
		square.url = "http://127.0.0.1:" + port + "/cheat.png";
		game.frame ();
		Assert.False (Engine.frame (1 / 30f, new[] { new Touch { position = new Vector2 (10, 10) } }, KeyCode.Escape));
		server.Stop ();
		game.frame ();
		Assert.Equal (picture, ((Texture2D)square.guiTexture.texture).bytes);
		Assert.True (square.guiTexture.HitTest (new Vector3 (Screen.width / 1.25f + 35, Screen.height / 1.6f + 35, 0)));
	}
}
