/*
 * Glides this object toward the player_square object at moveSpeed units per second, without
 * overshooting it.
 */
using System;
using UnityEngine;

[Serializable]
public class pathfinding : MonoBehaviour
{
	public Transform target;
	public int moveSpeed;
	public Transform myTransform;

	public pathfinding()
	{
		moveSpeed = 2;
	}

	public virtual void Awake()
	{
		myTransform = gameObject.transform;
	}

	public virtual void Start()
	{
		target = GameObject.FindWithTag("player_square").transform;
	}

	public virtual void Update()
	{
		// Scaling by deltaTime makes the speed frame-rate independent: at 2 units/s with 0.02 s
		// frames it moves 0.04 units.
		var moveAmount = moveSpeed * Time.deltaTime;
		myTransform.position = Vector3.MoveTowards(myTransform.position, target.position, moveAmount);
	}

	public virtual void Main()
	{
	}
}
