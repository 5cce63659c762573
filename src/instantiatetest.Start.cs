/*
 * After 360 seconds it disables Player's NewPlayer script; one second later it copies Obj at this
 * object's position and rotation.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class instantiatetest : MonoBehaviour
{
	
public IEnumerator Start ()
{
	yield return new WaitForSeconds(360);
	((Behaviour)Player.GetComponent("NewPlayer")).enabled = false;
	yield return new WaitForSeconds(1);
	Instantiate (Obj, transform.position, transform.rotation);
}
}
