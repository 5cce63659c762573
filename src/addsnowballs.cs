/*
 * Holds the ballText object that the snowball refill (addsnowballs.OnTriggerEnter.cs) updates.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public partial class addsnowballs : MonoBehaviour
{
	public GameObject ballText;

	public addsnowballs ()
	{
	}

	public void Main ()
	{
	}
}
