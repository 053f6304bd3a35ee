using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in's state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts from a fresh world and its own saved game in a temporary folder, and plays
// through the scene as example/ builds it.
public abstract class GameTest : IDisposable
{
	readonly string dir = Path.Combine (Path.GetTempPath (), "pool-test-" + Guid.NewGuid ().ToString ("N"));
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter ();
	protected GameHost game;

	protected GameTest ()
	{
		Directory.CreateDirectory (dir);
		Environment.SetEnvironmentVariable ("PERSISTENT_DATA_PATH", dir);
		Console.SetOut (printed);
	}

	public void Dispose ()
	{
		Console.SetOut (console);
		Environment.SetEnvironmentVariable ("PERSISTENT_DATA_PATH", null);
		Directory.Delete (dir, true);
	}

	// A saved game of KEY=VALUE lines, then the game started as a new run.
	protected void Start (params string[] saved)
	{
		File.WriteAllLines (Path.Combine (dir, "prefs.txt"), saved);
		game = new GameHost ();
	}

	protected void Restart ()
	{
		game = new GameHost ();
	}

	protected void Play (params string[] commands)
	{
		foreach (string command in commands) {
			game.Command (command);
		}
	}

	// The same command n times.
	protected void Repeat (string command, int n)
	{
		Play (Enumerable.Repeat (command, n).ToArray ());
	}

	protected T Room<T> () where T : RoomRootMgr
	{
		return game.mgr.rooms.OfType<T> ().Single ();
	}

	protected string Now { get { return game.mgr.nowRoom.roomStr; } }
	protected string Printed { get { return printed.ToString (); } }
	protected string Message { get { return game.mgr.messageObj.activeSelf ? game.mgr.messageText.text : null; } }
	protected string Hint { get { return game.mgr.hintObj.activeSelf ? game.mgr.hintText.text : null; } }
	protected string Serihu { get { return game.serihuMgr.gameObject.activeSelf ? game.serihuMgr.serihuText.text : null; } }

	// The item bar as the player sees it, the selected item in brackets.
	protected string Items {
		get {
			return string.Join (" ", game.mgr.itemImgs.Where (image => image.gameObject.activeSelf)
				.Select (image => game.mgr.isSelected (image.sprite.name) ? "[" + image.sprite.name + "]" : image.sprite.name));
		}
	}

	protected static int Saved (string key)
	{
		return PlayerPrefs.GetInt (key, 0);
	}

	protected static bool Shown (Component item)
	{
		return item.gameObject.activeSelf;
	}

	protected static bool Shown (GameObject item)
	{
		return item.activeSelf;
	}

	protected static string SpriteOf (Image image)
	{
		return image.sprite.name;
	}

	protected static string SpriteOf (Button button)
	{
		return button.GetComponent<Image> ().sprite.name;
	}

	// Taps ARG on a pick-up in ROOM and checks that KEY is then held and saved.
	protected void AssertTaken (string room, string tap, string key)
	{
		Play ("zoom " + room, "tap " + tap);
		Assert.Equal (1, Saved (key));
		Assert.Contains (key, Items.Split (' '));
	}
}
