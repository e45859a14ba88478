/*
 * Holds grid dimensions and a cell type that defaults to white, and on start logs the world-space
 * center of this object's renderer bounds.
 */
using System;
using UnityEngine;

[Serializable]
public class GridCell
{
	public Color color;
	public bool filling;

	public GridCell()
	{
		this.color = Color.white;
	}
}

[Serializable]
public class grid : MonoBehaviour
{
	public int width;
	public int height;
	public GridCell[,] cells;
	public float cellSize;
	public Renderer bound;
	/// <summary>
	/// Values serialized in the scene replace these constructor defaults.
	/// </summary>
	public grid()
	{
		this.width = 20;
		this.height = 20;
		this.cellSize = 1.0f;
	}

	public virtual void Start()
	{
		bound = GetComponent<Renderer>();
		var center = bound.bounds.center;
		print(center);
	}

	public virtual void Update()
	{
	}

	public virtual void Main()
	{
	}
}
