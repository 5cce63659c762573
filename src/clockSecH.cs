/*
 * Turns the second hand 6 degrees per second about its local Z axis, so one full turn takes 60
 * seconds.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class clockSecH : MonoBehaviour
{
	public clockSecH ()
	{
	}

	public void Update ()
	{
	transform.Rotate(0, 0 , 6 * Time.deltaTime);
	}

	public void Main ()
	{
	}
}
