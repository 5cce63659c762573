/*
 * When the Player or a snowball(Clone) enters, it hides the coin, plays clip c2 and prints Got
 * Coin!. After the clip's length it destroys the coin and adds one to the Player's coins count.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class coin : MonoBehaviour
{
	
	public IEnumerator OnTriggerEnter (object other) {			
		GameObject player;	
		player = GameObject.Find("Player");	
						
		
	if (((Component)other).transform.name == "Player")
	{
	renderer.enabled = false;
	// The clip is set before the wait, so the delay below is c2's length.
	audio.clip = c2;		
	audio.Play();
	print("Got Coin!");
	yield return new WaitForSeconds(audio.clip.length);
	Destroy(gameObject);
	player.GetComponent<coins>().cCount += 1;
	}
	if(((Component)other).transform.name == "snowball(Clone)")
	{
	renderer.enabled = false;
	audio.clip = c2;		
	audio.Play();
	print("Got Coin!");
	yield return new WaitForSeconds(audio.clip.length);
	Destroy(gameObject);
	player.GetComponent<coins>().cCount += 1;
	}
	}	
}
