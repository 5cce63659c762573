using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class instantiatetest : MonoBehaviour
{
	public Transform Obj;
	public Transform Player;
	
public IEnumerator Start ()
{
	yield return new WaitForSeconds(360);
	((Behaviour)Player.GetComponent("NewPlayer")).enabled = false;
	yield return new WaitForSeconds(1);
	Instantiate (Obj, transform.position, transform.rotation);
}
}
