/*
 * Spawns an enemy home object, tagged enemy_base, and records it in the tile grid held by ts.
 */
using System;
using UnityEngine;

[Serializable]
public class enemybasescript : MonoBehaviour
{
	public GameObject prefab;
	public GameObject[,] cells;
	public float rows;
	public float columns;
	public tilescript ts;

	public virtual void Start()
	{
		rows = 7;
	}

	public virtual void Update()
	{

	}

	public virtual void makeHome(Vector3 pos)
	{
		// The row index is -pos.y because rows grow downward: pos (1, -4) lands in cells[1, 4].
		ts.cells[(int) pos.x, (int) (-pos.y)] = UnityEngine.Object.Instantiate(prefab, new Vector3(pos.x, pos.y, 0), Quaternion.identity);
		// Layer 2 is Unity's built-in Ignore Raycast layer.
		ts.cells[(int) pos.x, (int) (-pos.y)].layer = 2;
		ts.cells[(int) pos.x, (int) (-pos.y)].tag = "enemy_base";
	}

	public virtual void Main()
	{
	}
}
