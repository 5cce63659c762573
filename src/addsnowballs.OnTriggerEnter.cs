/*
 * When the Player enters, it plays this object's sound and waits for the clip's length. Then it
 * destroys the object, adds fifteen to the thrower's snowthrow count and shows the new count in
 * ballText.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class addsnowballs : MonoBehaviour
{
	public IEnumerator OnTriggerEnter (object other) {			
		GameObject thrower;	
		thrower = GameObject.Find("/Player/Main Camera/thrower");
		
	if (((Component)other).transform.name == "Player")
	{
	audio.Play();
	yield return new WaitForSeconds(audio.clip.length);
	Destroy(this.gameObject);
	thrower.GetComponent<snowthrow>().sCount += 15;
	this.ballText.guiText.text = thrower.GetComponent<snowthrow>().sCount.ToString();
	}
	}	
}
