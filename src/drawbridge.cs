/*
 * The "Up" and "Down" buttons restart a swing of 0.5 degrees per frame in the chosen direction.
 * Since dtime restarts at 1 and the swing runs while it is below 180, each swing lasts 179 frames,
 * or 89.5 degrees.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class drawbridge : MonoBehaviour
{
	public int dtime = 1;
	public bool db = true;

	public void Update ()
	{
	if( Input.GetButtonDown("Up") )
	{
		dtime = 1;
		db = true;
	}
	if( db == true && dtime < 180 )
	{
		transform.Rotate(0, 0, 0.5f);
	}
	if( Input.GetButtonDown("Down") )
	{
		dtime = 1;
		db = false;
	}
	if( db == false && dtime < 180 )
	{
		transform.Rotate(0, 0, -0.5f);
	}
	// dtime keeps counting after a swing ends. This holds the bridge still until the next button
	// press resets it.
	dtime = dtime + 1;
	}

	public void Main ()
	{
	}
}
