/*
 * Holds the door that the knocked can (canscript.OnCollisionEnter.cs) opens.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public partial class canscript : MonoBehaviour
{
	public Transform door;

	public canscript ()
	{
	}

	public void Main ()
	{
	}
}
