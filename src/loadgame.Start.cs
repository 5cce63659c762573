/*
 * Eight seconds after starting it sets the fade to fade in, then eight seconds later loads
 * roundup.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class loadgame : MonoBehaviour
{
	
public IEnumerator Start ()
{
	yield return new WaitForSeconds(8);
	blackscreen.GetComponent<fadetoblack>().fadein = true;
	yield return new WaitForSeconds(8);
	Application.LoadLevel("roundup");
}
}
