/*
 * Exposes a door Transform slot and nothing else.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class canscript : MonoBehaviour
{
	public Transform door;

	public canscript ()
	{
	}

	public void Main ()
	{
	}
}
