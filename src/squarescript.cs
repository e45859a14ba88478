/*
 * Drives the player square: arrow keys move it one unit at most every seventh frame within the
 * wall bounds, and enemy hits send it back to its start. Coin messages update the player and enemy
 * tallies. win is set when the player reaches coinGoal, and lose is set when both tallies together
 * reach it first. OnGUI shows instructions for the first two levels, then win or lose buttons that
 * load the next level or reload this one.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class squarescript : MonoBehaviour
{
	public GameObject square;
	public string lastKey;
	public string currKey;
	public int count;
	public tilescript ts;
	public float startX;
	public float startY;
	public float rightWall;
	public float leftWall;
	public float upWall;
	public float downWall;
	public UnityScript.Lang.Array array;
	public GameObject[,] cells;
	public int columns;
	public int rows;
	public int coinCount;
	public string countMoney;
	public int enemyCoins;
	public Text gui_money;
	public int coinGoal;
	public GUIStyle style;
	public bool win;
	public bool lose;
	public int level;
	
	[NonSerialized]
	public static string[] levArr;
	public string scene;
	public bool started;

	public squarescript()
	{
		this.array = new UnityScript.Lang.Array();
		this.columns = 16;
		this.rows = 10;
	}

	public virtual void Start()
	{
		started = false;
		levArr = new string[] {"level1", "level2", "level3", "level4", "level5", "level6", "level7"};
		currKey = "start";
		count = 0;
		cells = new GameObject[columns,rows];
		win = false;
		lose = false;
		scene = UnityEngine.SceneManagement.SceneManager.GetActiveScene().name;
		// A scene not listed here leaves level unchanged.
		if(scene == "level1")
		{
			level = 0;
		}
		if(scene == "level2")
		{
			level = 1;
		}
		if(scene == "level3")
		{
			level = 2;
		}
		if(scene == "level4")
		{
			level = 3;
		}
		if(scene == "level5")
		{
			level = 4;
		}
		if(scene == "level6")
		{
			level = 5;
		}
		if(scene == "level7")
		{
			level = 6;
		}
		coinCount = 0;
	}

	public virtual void Update()
	{
		var curr = transform.position;
		count++;
		// count keeps rising while no key is held, so the next press moves at once; a move resets
		// it, and the next move waits seven frames.
		if(count >= 7)
		{
			if(Input.GetKey("up"))
			{
				lastKey = "up";
				curr.y = curr.y + 1;
				count = 0;
			}
			else
			{
				if(Input.GetKey("down"))
				{
					lastKey = "down";
					curr.y = curr.y - 1;
					count = 0;
				}
				else
				{
					if(Input.GetKey("left"))
					{
						lastKey = "left";
						curr.x = curr.x - 1;
						count = 0;
					}
					else
					{
						if(Input.GetKey("right"))
						{
							lastKey = "right";
							curr.x = curr.x + 1;
							count = 0;
						}
					}
				}
			}
			// Each check takes back one unit, so a single step past a wall is pulled back to the
			// bound.
			if(curr.x < leftWall) curr.x = curr.x + 1;
			if(curr.x > rightWall) curr.x = curr.x - 1;
			if(curr.y > upWall) curr.y = curr.y - 1;
			if(curr.y < downWall) curr.y = curr.y + 1;
			// lastKey keeps its value on idle frames, so a position is pushed only when the
			// direction changes; the first move always pushes, since currKey starts as "start".
			if(lastKey != currKey)
			{
				array.Push(curr);
			}
			currKey = lastKey;
			transform.position = curr;
		}
	}

	public virtual void OnCollisionEnter2D(Collision2D coll)
	{
		if(coll.gameObject.tag == "enemy")
		{
			print("hit enemy");
			transform.position = new Vector3(startX, transform.position.y, transform.position.z);
			transform.position = new Vector3(transform.position.x, startY, transform.position.z);
		}
		if(coll.gameObject.tag == "wall")
			print("hit wall");
	}

	public virtual void AddMoney(int amount)
	{
		// An amount of 0 only sets countMoney; any other amount adds exactly one coin, whatever
		// its size.
		if(amount == 0)
			countMoney = "Coins: 0";
		else
		{
			coinCount++;
			gui_money.text = "Coins: " + coinCount;
			if(coinCount >= coinGoal)
			{
				print("poop");
				win = true;
			}
			else
			{
				// With coinGoal 5 and the enemy holding 2, a player total of 3 makes the sum 5
				// without meeting the goal, so lose is set.
				if(coinCount + enemyCoins == coinGoal)
					lose = true;
			}
		}
	}

	public virtual void AddEnemyMoney(int amount)
	{
		enemyCoins++;
		if(coinCount + enemyCoins == coinGoal)
			lose = true;
	}

	public virtual void OnGUI()
	{
		var buttonWidth = 400;
		var buttonHeight = 400;
		var centeredX = Screen.width / 2;
		var centeredY = Screen.height / 2;
		var halfButtonWidth = buttonWidth / 2;
		var halfButtonHeight = buttonHeight / 2;
		GUI.BeginGroup(new Rect(centeredX - halfButtonWidth, centeredY - halfButtonHeight, buttonWidth, buttonHeight));
		// Inside the 400-pixel group this is a 400 by 160 box starting at (0, 120), so it is
		// centered.
		var instructions = new Rect(halfButtonWidth - buttonWidth / 2, halfButtonHeight - 160 / 2, buttonWidth, 160);
		var header = "Use the arrow keys to collect all the coins.\n (Click to begin)";
		if(level == 0 && !started)
			if(GUI.Button(instructions, header))
				started = true;

		var instructions2 = new Rect(halfButtonWidth - buttonWidth / 2, halfButtonHeight - 160 / 2, buttonWidth, 160);
		var header2 = "The red square is trying to chase you! If you get hit, you'll be sent back to base\n (Click to begin)";
		if(level == 1 && !started)
			if(GUI.Button(instructions2, header2))
				started = true;

		if(win)
		{
			var instructions3 = new Rect(halfButtonWidth - buttonWidth / 2, halfButtonHeight - 160 / 2, buttonWidth, 160);
			var header3 = "You win! Click here to proceed to the next level :D";
			GUI.skin.button = style;
			if(GUI.Button(instructions3, header3))
				UnityEngine.SceneManagement.SceneManager.LoadScene(levArr[(level + 1) % levArr.Length]);
		}
		if(lose)
		{
			var instructions3 = new Rect(halfButtonWidth - buttonWidth / 2, halfButtonHeight - 160 / 2, buttonWidth, 160);
			var header3 = "You lose :( Click to try again.";
			GUI.skin.button = style;
			if(GUI.Button(instructions3, header3))
				UnityEngine.SceneManagement.SceneManager.LoadScene(scene);
		}
		GUI.EndGroup();
	}

	public virtual void Main()
	{
	}
}
