// One short test for each thing the game does, played through the host in example/.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class gameplay
{
	static void Frames(int count, string key = null)
	{
		for(int i = 0; i < count; i++)
			play.Frame(key, null);
	}

	/// <summary>
	/// With no arguments, this clicks the middle of the 800 by 600 screen.
	/// </summary>
	static void Click(float x = 400, float y = 300)
	{
		play.Frame(null, new Vector3(x, y, 0));
	}

	static squarescript Square()
	{
		return GameObject.Find("Square").GetComponent<squarescript>();
	}

	static Vector3 At(string name)
	{
		return GameObject.Find(name).transform.position;
	}

	static void Place(GameObject placed, float x, float y)
	{
		placed.transform.position = new Vector3(x, y, 0);
	}

	static int Coins()
	{
		return GameObject.FindGameObjectsWithTag("coin").Length;
	}

	// On level2, the red chaser takes a coin on its first step.
	static void EnemyTakesACoin()
	{
		// The chaser starts at (15.5, -0.5); its first step, on frame 15, lands it on this coin
		// one tile to its left.
		Place(GameObject.FindWithTag("coin"), 14.5f, -0.5f);
		Frames(15);
	}

	// The square takes all the coins left in one step down.
	static void TakeTheCoins()
	{
		// Every coin is stacked one tile below the square's start, so a single step down reaches
		// them all in one frame.
		foreach(var coin in GameObject.FindGameObjectsWithTag("coin"))
			Place(coin, 0.5f, -1.5f);
		Frames(7, "down");
	}

	[Fact]
	public void EitherTitleButtonLoadsLevel1()
	{
		play.Load("title");
		Click();
		Assert.Equal("level1", SceneManager.GetActiveScene().name);
		play.Load("title");
		// The second button is also found by its position: a click lower on the screen loads
		// level1 too.
		Click(400, 400);
		Assert.Equal("level1", SceneManager.GetActiveScene().name);
		Assert.NotNull(GameObject.Find("Square"));
	}

	[Fact]
	public void LevelComesFromSceneAndInstructionsStayUntilClicked()
	{
		play.Load("level2");
		Frames(30);
		// The scene named level2 gives a level value of 1, and level3 gives 2.
		Assert.Equal(1, Square().level);
		Assert.StartsWith("The red square", Assert.Single(GUI.buttons));
		Click();
		// The button is still listed after the frame that clicks it, because Button records its
		// text before it checks the click; only the next frame shows the list empty.
		Frames(1);
		Assert.Empty(GUI.buttons);
		play.Load("level3");
		Frames(1);
		Assert.Equal(2, Square().level);
		Assert.Empty(GUI.buttons);
	}

	[Fact]
	public void HeldArrowMovesOneTileEverySevenFrames()
	{
		play.Load("level1");
		// The first six frames with the key held do not move the square; the seventh moves it one
		// tile.
		Frames(6, "down");
		Assert.Equal(new Vector3(0.5f, -0.5f, 0), At("Square"));
		Frames(1, "down");
		Assert.Equal(new Vector3(0.5f, -1.5f, 0), At("Square"));
		Frames(7, "right");
		Assert.Equal(new Vector3(1.5f, -1.5f, 0), At("Square"));
	}

	[Fact]
	public void SquareStopsAtTheWalls()
	{
		play.Load("level1");
		// From the start tile, up and left are already at upWall and leftWall, so the square stays
		// where it is.
		Frames(7, "up");
		Frames(7, "left");
		Assert.Equal(new Vector3(0.5f, -0.5f, 0), At("Square"));
		Place(Square().gameObject, 15.5f, -9.5f);
		Frames(7, "right");
		Frames(7, "down");
		Assert.Equal(new Vector3(15.5f, -9.5f, 0), At("Square"));
	}

	[Fact]
	public void TakingACoinCountsIt()
	{
		play.Load("level1");
		// 21 frames are three steps, from x 0.5 to 3.5, which is the first coin's tile; the coin
		// leaves the scene.
		Frames(21, "right");
		Assert.Equal("Coins: 1", Square().gui_money.text);
		Assert.Equal(4, Coins());
		Assert.False(Square().win);
	}

	[Fact]
	public void CoinGoalWinsAndLeadsToTheNextLevel()
	{
		play.Load("level1");
		// This click clears the opening instructions button, so that afterwards the win button is
		// the only one.
		Click();
		TakeTheCoins();
		Assert.True(Square().win);
		Assert.StartsWith("You win!", Assert.Single(GUI.buttons));
		Click();
		Assert.Equal("level2", SceneManager.GetActiveScene().name);
		// Winning the level with the highest number shown here leads back to level1.
		play.Load("level7");
		TakeTheCoins();
		Click();
		Assert.Equal("level1", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void EnemyTakesACoinAndTheLastCoinShortOfGoalLoses()
	{
		play.Load("level2");
		// The enemy takes one of the five coins, so the square can collect at most four, one short
		// of coinGoal, and that loses.
		EnemyTakesACoin();
		Assert.Equal(1, Square().enemyCoins);
		Assert.Equal(4, Coins());
		TakeTheCoins();
		Assert.True(Square().lose);
		play.Load("level2");
		// All five coins go to the chaser's first step, so the enemy takes them all and the square
		// loses without moving.
		foreach(var coin in GameObject.FindGameObjectsWithTag("coin"))
			Place(coin, 14.5f, -0.5f);
		Frames(15);
		Assert.True(Square().lose);
	}

	[Fact]
	public void LoseButtonReplaysTheLevel()
	{
		play.Load("level2");
		Click();
		EnemyTakesACoin();
		TakeTheCoins();
		Assert.StartsWith("You lose", Assert.Single(GUI.buttons));
		Click();
		Assert.Equal("level2", SceneManager.GetActiveScene().name);
		// Replaying builds the level again, so the count is back to 0 and all five coins are
		// there.
		Assert.Equal(0, Square().coinCount);
		Assert.Equal(5, Coins());
	}

	[Fact]
	public void EnemyTouchSendsSquareBackToStart()
	{
		play.Load("level2");
		Frames(7, "down");
		// The enemy is put on the square's tile, one step below the start, so the next frame's
		// contact sends the square home.
		Place(GameObject.Find("Enemy"), 0.5f, -1.5f);
		Frames(1);
		Assert.Equal(new Vector3(0.5f, -0.5f, 0), At("Square"));
	}

	[Fact]
	public void ChaserStepsTowardSquareEveryFifteenFrames()
	{
		play.Load("level2");
		Frames(14);
		Assert.Equal(new Vector3(15.5f, -0.5f, 0), At("Enemy"));
		Frames(1);
		Assert.Equal(new Vector3(14.5f, -0.5f, 0), At("Enemy"));
		// With the square straight below, the chaser's next step goes down one tile.
		Place(Square().gameObject, 14.5f, -5.5f);
		Frames(15);
		Assert.Equal(new Vector3(14.5f, -1.5f, 0), At("Enemy"));
	}

	[Fact]
	public void CollectorStepsTowardNearestCoinEveryThirtyFrames()
	{
		play.Load("level3");
		// The coin is two tiles above the collector, and after 30 frames it has taken one step
		// toward it.
		Place(GameObject.FindWithTag("coin"), 15.5f, -7.5f);
		Frames(29);
		Assert.Equal(new Vector3(15.5f, -9.5f, 0), At("Collector"));
		Frames(1);
		Assert.Equal(new Vector3(15.5f, -8.5f, 0), At("Collector"));
	}

	[Fact]
	public void FollowerGlidesTowardSquare()
	{
		play.Load("level3");
		Frames(30);
		// Unlike the other movers, the follower moves in fractions of a tile, so the test compares
		// its position to three decimal places.
		Assert.Equal(0.5f, At("Follower").x, 3);
		Assert.Equal(-8.5f, At("Follower").y, 3);
	}

	[Fact]
	public void BoardIsAGridOfTriggerTiles()
	{
		play.Load("level1");
		var tiles = GameObject.FindGameObjectsWithTag("tile");
		// 16 columns times 10 rows.
		Assert.Equal(160, tiles.Length);
		Assert.All(tiles, tile =>
		{
			Assert.Equal(3, tile.layer);
			Assert.True(tile.GetComponent<Collider2D>().isTrigger);
			Assert.Equal(0, tile.GetComponent<Rigidbody2D>().mass);
			Assert.Equal(0, tile.GetComponent<Rigidbody2D>().gravityScale);
		});
		Assert.Contains(tiles, tile => tile.transform.position.Equals(new Vector3(15.5f, -9.5f, 0)));
	}

	[Fact]
	public void BasesMarkHomeAndEnemyBase()
	{
		play.Load("level1");
		var home = GameObject.FindWithTag("home");
		var enemyBase = GameObject.FindWithTag("enemy_base");
		Assert.Equal(new Vector3(0.5f, -0.5f, 0), home.transform.position);
		Assert.Equal(new Vector3(15.5f, -9.5f, 0), enemyBase.transform.position);
		Assert.Equal(2, home.layer);
		Assert.Equal(2, enemyBase.layer);
		// The home object takes the place of the tile in cell [0, 0] of the board.
		Assert.Same(home, GameObject.Find("Board").GetComponent<tilescript>().cells[0, 0]);
	}

	[Fact]
	public void GridPrintsItsCentre()
	{
		var output = new StringWriter();
		// Standard output is redirected here so the line printed while the level loads can be read
		// back; Vector3.ToString formats with the invariant culture.
		Console.SetOut(output);
		play.Load("level1");
		Assert.Contains("(8, -5, 0)", output.ToString());
	}
}
