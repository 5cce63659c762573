/*
 * Turns the hour hand about its local Z axis by 0.0016 degrees per second, so its speed does not
 * depend on frame rate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class clockHourH : MonoBehaviour
{
	public clockHourH ()
	{
	}

	public void Update ()
	{
	transform.Rotate(0, 0 , 0.0016f * Time.deltaTime);
	}

	public void Main ()
	{
	}
}
