/*
 * Every 30 frames, moves this object one whole unit toward the nearest object tagged coin,
 * stepping along the axis with the larger gap.
 */
using System;
using UnityEngine;

[Serializable]
public class collector : MonoBehaviour
{
	public GameObject enemy;
	public int count;

	public virtual void Start()
	{
		count = 0;
	}

	public virtual void Update()
	{
		count++;
		if(count == 30)
		{
			int incX = 1;
			int incY = 1;
			var coins = GameObject.FindGameObjectsWithTag("coin");
			var nearestDist = Mathf.Infinity;
			var closestObj = default(GameObject);
			var nearestX = default(float);
			var nearestY = default(float);
			for (int index = 0; index < coins.Length; index++)
			{
				var obj = coins[index];
				// The squared distance is enough for comparing and avoids a square root.
				var dist = (obj.transform.position.x - transform.position.x) * (obj.transform.position.x - transform.position.x) + (obj.transform.position.y - transform.position.y) * (obj.transform.position.y - transform.position.y);
				if (dist < nearestDist)
				{
					nearestDist = dist;
					closestObj = obj;
				}
				// This runs after every coin, so after the loop it holds the closest coin found;
				// with no coins the targets stay 0 and it heads toward the origin.
				nearestX = closestObj.transform.position.x;
				nearestY = closestObj.transform.position.y;
			}
			if(transform.position.x > nearestX) incX = -1;
			if(transform.position.y > nearestY) incY = -1;
			// Ties go to the y axis: gaps of 2 in x and 2 in y move it one unit in y.
			if(Mathf.Abs(nearestX - transform.position.x) > Mathf.Abs(nearestY - transform.position.y))
			{
				transform.position = new Vector3(transform.position.x + incX, transform.position.y, transform.position.z);
			}
			else
			{
				transform.position = new Vector3(transform.position.x, transform.position.y + incY, transform.position.z);
			}
			count = 0;
		}
	}

	public virtual void Main()
	{
	}
}
