/*
 * Removes the coin when a player or enemy touches it, and credits that side by sending a one-coin
 * message.
 */
using System;
using UnityEngine;

[Serializable]
public class coinscript : MonoBehaviour
{
	public GameObject coin;
	public GameObject square;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnTriggerEnter2D(Collider2D hit)
	{
		if(hit.gameObject.tag == "player_square")
		{
			UnityEngine.Object.Destroy(coin);
			// Player credit goes to the touching object, while enemy credit is sent to the
			// assigned square object instead.
			hit.gameObject.SendMessage("AddMoney", 1);
		}
		else if(hit.gameObject.tag == "enemy")
		{
			UnityEngine.Object.Destroy(coin);
			square.SendMessage("AddEnemyMoney", 1);
		}
	}

	public virtual void Main()
	{
	}
}
