// What the tests share: each starts with nothing saved, an empty log and the cheat picture's url
// on loopback, and plays through the scenes that the player builds, with input of its own.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class game
{
	protected game ()
	{
		PlayerPrefs.load (null);
		Engine.log.Clear ();
		player.cheat_url = "http://127.0.0.1:1/cheat.png";
	}

	protected static void run (params string[] commands)
	{
		foreach (string line in commands)
			Assert.Null (player.command (line));
	}

	protected static GUITexture texture (string name)
	{
		return GameObject.Find (name).guiTexture;
	}

	protected static T part<T> (string name) where T : Component
	{
		return (T)GameObject.Find (name).GetComponent (typeof(T).Name);
	}

	// Whether a touch at x, y lands on the named object's texture.
	protected static bool seen (string name, float x, float y)
	{
		return texture (name).HitTest (new Vector3 (x, y, 0));
	}
}
