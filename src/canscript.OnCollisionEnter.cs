/*
 * On a collision with an object named Ground, it removes its own collider and plays the door's
 * sound. It then moves the door through four fixed positions, a quarter second apart.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class canscript : MonoBehaviour
{
public IEnumerator OnCollisionEnter (object other) 
	{
		if(((Collision)other).transform.name == "Ground")
		{
		Destroy(gameObject.collider);
		door.audio.Play();
		door.transform.position = new Vector3(34.3f,.3f,17.8f);
		yield return new WaitForSeconds(0.25f);
		door.transform.position = new Vector3(34.6f,0.37f,18.4f);
		yield return new WaitForSeconds(0.25f);
		door.transform.position = new Vector3(34.9f,0.42f,19.2f);
		yield return new WaitForSeconds(0.25f);
		door.transform.position = new Vector3(35.2f,0.5f,20.08f);
		}
	}	
}
