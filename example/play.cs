// Does the engine's part for the game: lays out its scenes in code, runs the frames,
// reports the contacts, and takes typed keys and clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class play
{
	/// <summary>
	/// Pairs that were in contact after the previous frame; Contacts uses it so that an Enter
	/// message goes out only on the first frame of a contact, and Load empties it so pairs from an
	/// old scene cannot hold back messages in the new one.
	/// </summary>
	static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

	/// <summary>
	/// Reads commands from standard input until it ends and prints the Status line after each one.
	/// "click" clicks the middle of the 800 by 600 screen, at (400, 300). "wait" runs frames with
	/// no key held. Any other word is held as a key. A second word gives the number of frames, for
	/// example "down 14" runs 14 frames.
	/// </summary>
	public static void Main()
	{
		Load("title");
		string line;
		while((line = Console.ReadLine()) != null)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if(words.Length == 0)
				continue;
			if(words[0] == "click")
				Frame(null, new Vector3(Screen.width / 2, Screen.height / 2, 0));
			else
				for(int i = words.Length > 1 ? int.Parse(words[1]) : 7; i > 0; i--)
					Frame(words[0] == "wait" ? null : words[0], null);
			Console.WriteLine(Status());
		}
	}

	// The scene's name, the Square's position, its coins text, the enemies' coins, win or lose, and the buttons drawn.
	public static string Status()
	{
		var status = SceneManager.GetActiveScene().name;
		var square = GameObject.Find("Square")?.GetComponent<squarescript>();
		if(square != null)
			status += " " + square.transform.position + " " + square.gui_money.text + " enemy coins: " + square.enemyCoins + (square.win ? " won" : square.lose ? " lost" : "");
		// Line breaks are taken out of each button's text so the whole status stays on one output
		// line.
		return status + " buttons:" + string.Concat(GUI.buttons.Select(b => " [" + b.Replace("\n", "") + "]"));
	}

	public static void Load(string name)
	{
		SceneManager.LoadScene(name);
		// LoadScene has already emptied the object list; the buttons are cleared here too, so
		// Status does not show the old scene's buttons before the next frame.
		GUI.buttons.Clear();
		touching.Clear();
		// Any name other than "title" must be "level" followed by a number: "level3" gives
		// Substring(5) = "3" and Level(3); other names throw.
		if(name == "title")
			new GameObject("Title").AddComponent<title>();
		else
			Level(int.Parse(name.Substring("level".Length)));
		// Every object gets Awake before any object gets Start, because each message is sent to
		// the whole scene in turn.
		Send("Awake");
		Send("Start");
		if(name != "title")
		{
			// This runs after Start with the two corner tiles, (0.5, -0.5) for the square's start
			// and (15.5, -9.5) for the last tile.
			GameObject.Find("Home").GetComponent<basescript>().makeHome(new Vector3(0.5f, -0.5f, 0));
			GameObject.Find("Enemy base").GetComponent<enemybasescript>().makeHome(new Vector3(15.5f, -9.5f, 0));
		}
	}

	static void Level(int number)
	{
		// This object is only a template for the copies, but it is still an object in the scene,
		// named "tile" and untagged.
		var tile = new GameObject("tile");
		var board = new GameObject("Board").AddComponent<tilescript>();
		board.prefab = tile;
		// 16 by 10 tiles with centres from x 0.5 to 15.5 and y -0.5 to -9.5; the walls set below
		// are these same edges.
		board.columns = 16;
		board.rows = 10;
		var home = new GameObject("Home").AddComponent<basescript>();
		home.prefab = tile;
		home.ts = board;
		var enemyBase = new GameObject("Enemy base").AddComponent<enemybasescript>();
		enemyBase.prefab = tile;
		enemyBase.ts = board;
		var square = Place("Square", "player_square", 0.5f, -0.5f).AddComponent<squarescript>();
		square.leftWall = 0.5f;
		square.rightWall = 15.5f;
		square.upWall = -0.5f;
		square.downWall = -9.5f;
		square.startX = 0.5f;
		square.startY = -0.5f;
		square.coinGoal = 5;
		square.gui_money = new Text { text = "Coins: 0" };
		// Pairs of x and y give five coins, the same number as coinGoal.
		float[] coins = { 3.5f, -0.5f, 6.5f, -3.5f, 10.5f, -5.5f, 2.5f, -7.5f, 13.5f, -8.5f };
		for(int i = 0; i < coins.Length; i += 2)
		{
			var coin = Place("Coin", "coin", coins[i], coins[i + 1]);
			coin.GetComponent<Collider2D>().isTrigger = true;
			var script = coin.AddComponent<coinscript>();
			script.coin = coin;
			script.square = square.gameObject;
		}
		var grid = new GameObject("Grid");
		grid.transform.position = new Vector3(8, -5, 0);
		grid.AddComponent<Renderer>();
		grid.AddComponent<grid>();
		// Level numbers are cumulative: level 2 adds the chaser, and level 3 or higher also adds
		// the collector and the follower, so level7 has all three.
		if(number >= 2)
			Place("Enemy", "enemy", 15.5f, -0.5f).AddComponent<enemy>();
		if(number >= 3)
		{
			Place("Collector", "enemy", 15.5f, -9.5f).AddComponent<collector>();
			Place("Follower", "enemy", 0.5f, -9.5f).AddComponent<pathfinding>();
		}
	}

	static GameObject Place(string name, string tag, float x, float y)
	{
		var placed = new GameObject(name);
		placed.tag = tag;
		placed.transform.position = new Vector3(x, y, 0);
		// Each placed object gets a solid collider unless the caller then sets isTrigger, as is
		// done for the coins.
		placed.AddComponent<BoxCollider2D>();
		return placed;
	}

	static void Send(string message)
	{
		// ToArray takes a snapshot, so a script can create or destroy objects during the message;
		// objects it creates get the message only on a later pass.
		foreach(var o in SceneManager.objects.ToArray())
			o.SendMessage(message);
	}

	// One frame with the key held and the click, if any; a scene that a script loaded is laid out after it.
	public static void Frame(string key, Vector3? click)
	{
		// The order within a frame is Update, then contacts, then OnGUI; GUI.buttons is cleared
		// first, so it lists only the buttons drawn in this frame.
		Input.held = key;
		GUI.click = click;
		GUI.buttons.Clear();
		Send("Update");
		Contacts();
		Send("OnGUI");
		// A script that called LoadScene during this frame has emptied the list; the new scene is
		// then built under the name it loaded.
		if(SceneManager.objects.Count == 0)
			Load(SceneManager.GetActiveScene().name);
	}

	// Two colliders touch when their positions are less than 1 apart in x and in y.
	static void Contacts()
	{
		// Only objects that have a Collider2D take part; the list order is fixed for the frame, so
		// each pair is always stored as (earlier, later).
		var bodies = SceneManager.objects.Where(o => o.GetComponent<Collider2D>() != null).ToList();
		var now = new HashSet<(GameObject, GameObject)>();
		for(int i = 0; i < bodies.Count; i++)
			for(int j = i + 1; j < bodies.Count; j++)
			{
				GameObject a = bodies[i], b = bodies[j];
				// For example, (0.5, -0.5) and (0.5, -1.5) differ by exactly 1 in y, so they do
				// not touch; in practice, only objects on the same tile touch.
				if(Mathf.Abs(a.transform.position.x - b.transform.position.x) >= 1 || Mathf.Abs(a.transform.position.y - b.transform.position.y) >= 1)
					continue;
				now.Add((a, b));
				if(touching.Contains((a, b)))
					continue;
				Collider2D colliderA = a.GetComponent<Collider2D>(), colliderB = b.GetComponent<Collider2D>();
				// If either object is a trigger, both sides get OnTriggerEnter2D with the other's
				// collider; otherwise both get OnCollisionEnter2D naming the other object.
				if(colliderA.isTrigger || colliderB.isTrigger)
				{
					a.SendMessage("OnTriggerEnter2D", colliderB);
					b.SendMessage("OnTriggerEnter2D", colliderA);
				}
				else
				{
					a.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = b });
					b.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = a });
				}
			}
		touching = now;
	}
}
