/*
 * Counts snowball hits on the clock. Ten hits in a row stop the timesup timer, the three hand
 * rotators and the face's audio. An eleventh hit removes this component.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class clockhit : MonoBehaviour
{
	public int hitcount = 0;
	public int resetcount = 0;
	public GameObject shand;
	public GameObject mhand;
	public GameObject hhand;
	public GameObject timer;
	public GameObject face;

	public void OnCollisionEnter (System.Object obj)
	{
	if( RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(obj, "transform"), "name"), "snowball(Clone)") )
	{
		print(hitcount);
		hitcount = hitcount + 1;
	}
	}

	public void Update ()
	{
	// Below ten hits, a frame counter clears the hit count every 200 frames. That means all ten
	// hits must land within one window.
	if( hitcount < 10 )
	{
		resetcount = resetcount + 1;
		if( resetcount == 200 )
		{
			resetcount = 0;
			hitcount = 0;
		}
	}
	// This repeats every frame while the count stays at 10. Disabling components that are already
	// disabled changes nothing.
	if( hitcount == 10 )
	{
		print("Time freeze!");
		RuntimeServices.SetProperty(timer.GetComponent(typeof(timesup)), "enabled", false);
		RuntimeServices.SetProperty(shand.GetComponent(typeof(clockSecH)), "enabled", false);
		RuntimeServices.SetProperty(mhand.GetComponent(typeof(clockMinH)), "enabled", false);
		RuntimeServices.SetProperty(hhand.GetComponent(typeof(clockHourH)), "enabled", false);
		face.audio.Stop();
	}
	if( hitcount == 11 )
	{
		Destroy(this);
	}
	}

	public void Main ()
	{
	}
}
