/*
 * Runs the crown ending. A snowball trigger puts the crown on the player. It also sets the lock's
 * covertime to 230, flags crownCount, moves the dais, steps and snow king into position, and
 * raises snowkingp to a height of 1.5. In Update, once snowkingp comes within 0.4 units, the crown
 * moves onto the snow king and a frame countdown starts. The countdown plays a sound at frame 2,
 * starts the fade at 80 and loads "winscene" at 120.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class crown : MonoBehaviour
{
	public GameObject Player;
	public GameObject topdais;
	public GameObject bottomdais;
	public GameObject tstep;
	public GameObject mstep;
	public GameObject bstep;
	public GameObject snowking;
	public Transform snowkingp;
	public Transform looktarget;
	public bool crownon = false;
	public int countdown = 0;
	public AudioClip crownonsnd;
	public GameObject white;

	public void OnTriggerEnter (System.Object obj)
	{
	// The crown is parented to the Player field below, while crownCount is set on the object
	// found by name.
	GameObject player = GameObject.Find("Player");
	if( RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(obj, "transform"), "name"), "snowball(Clone)") )
	{
		audio.Play();
		transform.parent = this.Player.transform;
		transform.localPosition = new Vector3(0, 0.75f, 0.27f);
		// The 0.2 shrink applies to the current scale, so each snowball trigger shrinks the crown
		// again.
		transform.localScale = transform.localScale * 0.2f;
		GameObject chestLock = GameObject.Find("lock");
		RuntimeServices.SetProperty(chestLock.GetComponent(typeof(treasChest)), "covertime", 230);
		RuntimeServices.SetProperty(player.GetComponent(typeof(coins)), "crownCount", true);
		topdais.transform.localPosition = new Vector3(0.1f, 2.12f, 0.2f);
		bottomdais.transform.localPosition = new Vector3(0.1f, 2.12f, 0.07f);
		tstep.transform.localPosition = new Vector3(-1.2f, 0, 0);
		mstep.transform.localPosition = new Vector3(-2, -0.2f, 0);
		bstep.transform.localPosition = new Vector3(-2.8f, -0.27f, 0);
		snowking.transform.localPosition = new Vector3(30.7f, 1.7f, 22.2f);
		Vector3 temp = snowkingp.transform.localPosition;
		temp.y = 1.5f;
		snowkingp.transform.localPosition = temp;
	}
	}

	public void Update ()
	{
	// The distance is checked every frame. While it stays close, the crown is re-parented and
	// placed again each time.
	if( Vector3.Distance(snowkingp.position, transform.position) < 0.4f )
	{
		print("Crown on!");
		transform.parent = snowking.transform;
		transform.localPosition = new Vector3(0.22f, 1.92f, -0.04f);
		transform.localScale = new Vector3(1.1f, 1.1f, 1.2f);
		transform.LookAt(looktarget);
		crownon = true;
	}
	if( crownon == true )
	{
		// Counts frames, not seconds, so the ending's timing depends on frame rate.
		countdown = countdown + 1;
	}
	if( countdown == 2 )
	{
		audio.PlayOneShot(crownonsnd);
	}
	if( countdown == 80 )
	{
		RuntimeServices.SetProperty(white.GetComponent(typeof(fadetoblack)), "fadein", true);
	}
	if( countdown == 120 )
	{
		Screen.showCursor = true;
		Application.LoadLevel("winscene");
	}
	}

	public void Main ()
	{
	}
}
