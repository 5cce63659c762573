using System;
using System.Collections;
using UnityEngine;

[System.Serializable]
public class loadgame : MonoBehaviour
{
	public GameObject blackscreen;
	
public IEnumerator Start ()
{
	yield return new WaitForSeconds(8);
	blackscreen.GetComponent<fadetoblack>().fadein = true;
	yield return new WaitForSeconds(8);
	Application.LoadLevel("roundup");
}
}
