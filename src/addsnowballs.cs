/*
 * Holds a slot for a ballText object and has no behaviour of its own.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class addsnowballs : MonoBehaviour
{
	public GameObject ballText;

	public addsnowballs ()
	{
	}

	public void Main ()
	{
	}
}
