/*
 * It marks its object to survive level loads, then waits sixty seconds.
 */
using UnityEngine;
using System.Collections;

public partial class gamekeeper : MonoBehaviour {
	
	public IEnumerator Start () 
	{
	DontDestroyOnLoad(this);
	yield return new WaitForSeconds(60);
	}	

}
