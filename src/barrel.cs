/*
 * Plays the attached audio source each time a collider named "snowball(Clone)", a spawned
 * snowball, hits this object.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class barrel : MonoBehaviour
{
	public barrel ()
	{
	}

	public void OnCollisionEnter (System.Object obj)
	{
	if( RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(obj, "transform"), "name"), "snowball(Clone)") )
	{
		audio.Play();
	}
	}

	public void Main ()
	{
	}
}
