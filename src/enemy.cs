/*
 * Every 15 frames, steps this object one whole unit toward the object named Square, along
 * whichever axis has the larger gap.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class enemy : MonoBehaviour
{
	public GameObject c;
	public int count;

	public virtual void Start()
	{
		count = 0;
	}

	public virtual void Update()
	{
		count++;
		if(count == 15)
		{
			int incX = 1;
			int incY = 1;
			// Square is looked up by name on every step, and Find returns null when no object has
			// that name.
			var moveX = GameObject.Find("Square").transform.position.x;
			var moveY = GameObject.Find("Square").transform.position.y;
			if(transform.position.x > moveX) incX = -1;
			if(transform.position.y > moveY) incY = -1;

			// Equal gaps move it vertically: with the target 3 right and 3 up, it steps up.
			if(Mathf.Abs(moveX - transform.position.x) > Mathf.Abs(moveY - transform.position.y))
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

	public virtual IEnumerator wait()
	{
		yield return new WaitForSeconds(5);
	}

	public virtual void OnCollisonEnter2D(Collision2D hit)
	{
	}

	public virtual void Main()
	{
	}
}
