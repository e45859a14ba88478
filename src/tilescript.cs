/*
 * Builds a grid of columns by rows tile objects at start, each a trigger with a gravity-free body,
 * and keeps them in cells, where makeHome calls later replace entries.
 */
using System;
using UnityEngine;

[Serializable]
public class tilescript : MonoBehaviour
{
	public GameObject prefab;
	public GameObject[,] cells;
	public float rows;
	public float columns;

	public virtual void Start()
	{
		cells = new GameObject[(int) columns,(int) rows];
		var i = default(float);
		var j = default(float);
		i = 0;
		while(i < columns)
		{
			j = 0;
			while(j < rows)
			{
				// Tile (i, j) is centered at (i + 0.5, -j - 0.5), so column 2, row 3 sits at (2.5,
				// -3.5) and rows run downward.
				cells[(int) i, (int) j] = UnityEngine.Object.Instantiate(prefab, new Vector3(i + .5f, -1 * j + -.5f, 0), Quaternion.identity);
				cells[(int) i, (int) j].layer = 3;
				addCollider(cells[(int) i, (int) j]);
				cells[(int) i, (int) j].tag = "tile";
				j += 1;
			}
			i += 1;
		}
	}

	public virtual void Update()
	{
	}

	public virtual void addCollider(GameObject tile)
	{
		// The Rigidbody2D lets trigger contacts with the tile register, and a gravityScale of 0
		// keeps the bodies from falling.
		tile.AddComponent<BoxCollider2D>();
		tile.GetComponent<Collider2D>().isTrigger = true;
		tile.AddComponent<Rigidbody2D>();
		tile.GetComponent<Rigidbody2D>().mass = 0;
		tile.GetComponent<Rigidbody2D>().gravityScale = 0;
	}

	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
	}

	public virtual void Main()
	{
	}
}
