/*
 * Takes coins at the drawbridge. Start pushes six coin markers back by 0.1 units. When "Player"
 * enters, its cCount is added to coinsplaced and then reset to zero. Each marker whose threshold
 * has been passed moves forward once. From six coins on, the bridge sound plays once and Update
 * lowers the bridge.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class dbridgecontrol : MonoBehaviour
{
	public int coinsplaced = 0;
	public GameObject p;
	public Transform c1;
	public Transform c2;
	public Transform c3;
	public Transform c4;
	public Transform c5;
	public Transform c6;
	public Transform bridge;
	public Transform door;
	/// <summary>
	/// One flag per marker, set to 1 once it has moved, so repeated visits never move it twice.
	/// </summary>
	public int c1s = 0;
	public int c2s = 0;
	public int c3s = 0;
	public int c4s = 0;
	public int c5s = 0;
	public int c6s = 0;
	public int dbtime = 0;
	public bool dbplay = false;

	public void Start ()
	{
		c1.Translate(0, 0, -0.1f);
		c2.Translate(0, 0, -0.1f);
		c3.Translate(0, 0, -0.1f);
		c4.Translate(0, 0, -0.1f);
		c5.Translate(0, 0, -0.1f);
		c6.Translate(0, 0, -0.1f);
	}

	public void OnTriggerEnter (System.Object obj)
	{
	GameObject player = GameObject.Find("Player");
	if( RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(obj, "transform"), "name"), "Player") )
	{
		// The count is read through the p field but zeroed on the object found by name.
		coinsplaced = RuntimeServices.UnboxInt32(RuntimeServices.InvokeBinaryOperator("op_Addition", coinsplaced, RuntimeServices.GetProperty(p.GetComponent(typeof(coins)), "cCount")));
		RuntimeServices.SetProperty(player.GetComponent(typeof(coins)), "cCount", 0);
		// The totals add up over visits. Bringing 4 coins shows markers 1 to 4. Bringing 3 more
		// makes 7, which shows markers 5 and 6 and starts the bridge.
		if( coinsplaced > 0 && c1s == 0 )
		{
			c1.Translate(0, 0, 0.1f);
			audio.Play();
			c1s = 1;
		}
		if( coinsplaced > 1 && c2s == 0 )
		{
			c2.Translate(0, 0, 0.1f);
			audio.Play();
			c2s = 1;
		}
		if( coinsplaced > 2 && c3s == 0 )
		{
			c3.Translate(0, 0, 0.1f);
			audio.Play();
			c3s = 1;
		}
		if( coinsplaced > 3 && c4s == 0 )
		{
			c4.Translate(0, 0, 0.1f);
			audio.Play();
			c4s = 1;
		}
		if( coinsplaced > 4 && c5s == 0 )
		{
			c5.Translate(0, 0, 0.1f);
			audio.Play();
			c5s = 1;
		}
		if( coinsplaced > 5 )
		{
			if( c6s == 0 )
			{
				c6.Translate(0, 0, 0.1f);
				audio.Play();
				c6s = 1;
			}
			if( dbplay == false )
			{
				bridge.audio.Play();
				dbplay = true;
			}
		}
	}
	}

	public void Update ()
	{
	// 180 frames at 0.5 degrees each gives a 90 degree swing. In the same time the door moves 1.26
	// units.
	if( coinsplaced > 5 && dbtime < 180 )
	{
		bridge.transform.Rotate(0, 0, 0.5f);
		door.transform.Translate(0, 0, 0.007f);
		dbtime = dbtime + 1;
	}
	}

	public void Main ()
	{
	}
}
