/*
 * Turns the minute hand about its local Z axis by 0.1 degrees per second, independent of frame
 * rate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class clockMinH : MonoBehaviour
{
	public clockMinH ()
	{
	}

	public void Update ()
	{
	transform.Rotate(0, 0 , 0.1f * Time.deltaTime);
	}

	public void Main ()
	{
	}
}
