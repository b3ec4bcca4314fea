// The title: its intro, the start button, the name entry and the cheat picture.
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

public class title : game
{
	[Fact]
	public void the_intro_fades_in_turns_and_cycles_its_frames ()
	{
		player.start (0);
		HashSet<string> frames = new HashSet<string> ();
		for (int n = 1; n <= 300; n++) {
			player.frame (new Touch[0]);
			// Before 1 s the spot light has not passed x = -10, and "touch to start" waits 5 s.
			if (n == 25)
				Assert.Equal (0, texture ("play").color.a);
			if (n == 140)
				Assert.Equal (0, texture ("touch_to_start").color.a);
			frames.Add (texture ("logo").texture.name);
			frames.Add (texture ("start").texture.name);
		}
		Assert.Superset (new HashSet<string> { "logo_0", "logo_1", "logo_2", "start_0", "start_1", "start_2" }, frames);
		Assert.True (texture ("theatre").color.a > 0.99f);
		Assert.True (part<Light> ("light").intensity > 0.99f);
		Assert.True (texture ("touch_to_start").color.a > 0.5f);
		Assert.True (texture ("play").color.a > 1);
		Assert.True (GameObject.Find ("point_light").transform.position.x >= 15);
		Assert.True (GameObject.Find ("background").transform.eulerAngles.x > 90);
		Assert.StartsWith ("exit_", texture ("exit").texture.name);
	}

	[Fact]
	public void touching_start_fades_the_cover_and_loads_the_menu ()
	{
		player.start (0);
		// The touch is at 180, 450. The asserts bracket the load: after 2 s the level is still 0
		// with the cover partly faded in, and a second later level 1 is loaded.
		run ("touch 180 450", "wait 2");
		Assert.Equal (0, Application.loadedLevel);
		Assert.True (texture ("fade").color.a > 0.3f);
		run ("wait 1");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void the_keyboard_button_takes_a_name_cut_at_16_characters ()
	{
		player.start (0);
		// "a name longer th" is the first 16 characters of the typed text, since spaces count.
		run ("touch 50 930", "type a name longer than sixteen", "done");
		Assert.Equal ("a name longer th", Engine.drawn.Find (item => item.kind == "label").text);
	}

	[Fact]
	public void a_touch_calls_off_a_quit_and_shows_the_downloaded_picture ()
	{
		// Binding port 0 lets the system pick a free port. The probe is stopped before the HTTP
		// server takes that port for the picture URL.
		TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
		probe.Start ();
		player.cheat_url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
		probe.Stop ();
		HttpListener server = new HttpListener ();
		server.Prefixes.Add (player.cheat_url);
		server.Start ();
		byte[] picture = { 137, 80, 78, 71, 1, 2, 3 };
		// The server answers exactly one request on a background task, writing the bytes and
		// closing.
		Task.Run (() => {
			HttpListenerContext context = server.GetContext ();
			context.Response.OutputStream.Write (picture);
			context.Response.Close ();
		});
		player.start (0);
		// The touch and Escape arrive in the same frame, and the touch must cancel the quit.
		player.frame (new[] { new Touch { position = new Vector2 (10, 10) } }, KeyCode.Escape);
		Assert.False (player.quit);
		run ("wait 0.1");
		server.Stop ();
		Assert.Equal (picture, ((Texture2D)texture ("cheat").texture).bytes);
		// The expected spot scales with the screen: for a width of 800, 800 / 1.25 + 35 = 675.
		Assert.True (seen ("cheat", Screen.width / 1.25f + 35, Screen.height / 1.6f + 35));
	}
}
