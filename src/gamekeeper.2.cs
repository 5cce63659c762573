using UnityEngine;
using System.Collections;

public class gamekeeper : MonoBehaviour {
	
	public IEnumerator Start () 
	{
	DontDestroyOnLoad(this);
	yield return new WaitForSeconds(60);
	}	

}
