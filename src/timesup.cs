/*
 * Counts down from 900 seconds and runs a fixed ending as time runs out. At 21 seconds this
 * object's audio takes over from the lights' audio. At 12 seconds player control stops and four
 * whirls spawn. At 5 seconds the screen fades, and at 1 second the losing scene loads.
 */
using System;
using UnityEngine;

[System.Serializable]
public class timesup : MonoBehaviour
{
	public Transform whirl;
	public Transform player;
	public Transform thrower;
	public float timeleft = 900;
	public bool whirlin = false;
	public Transform target;
	public GameObject lights;
	public GameObject black;

	public void Update()
	{
	timeleft -= Time.deltaTime;
	// This block and the fade block run again on every frame once their thresholds pass, without a
	// guard.
	if(timeleft < 21)
	{
	audio.volume = 1;
	lights.audio.volume = 0;
	}
	// whirlin makes sure the four whirls spawn only once.
	if(timeleft < 12 && whirlin == false)
	{
	player.GetComponent<NewPlayer>().enabled = false;
	thrower.active = false;
	Instantiate (whirl, transform.position + (transform.forward *1), transform.rotation);
	Instantiate (whirl, transform.position + (transform.forward *-1), transform.rotation);
	Instantiate (whirl, transform.position + (transform.right *1), transform.rotation);
	Instantiate (whirl, transform.position + (transform.right *-1), transform.rotation);
	whirlin = true;
	}
	if(timeleft < 5)
	{
	black.GetComponent<fadetoblack>().fadein = true;
	}
	if(timeleft < 1)
	{
	Application.LoadLevel("losescene");
	}
	}
}
