/*
 * Serializable enum selecting both mouse axes, only X, or only Y.
 */
using UnityEngine;
using Boo.Lang.Runtime;
using UnityScript.Lang;
using System;
using Array = System.Array;

[System.Serializable]
public enum Axes
{
	/// <summary>
	/// Zero is the default for any unassigned field of this type.
	/// </summary>
	MouseXandY = 0,
	MouseX = 1,
	MouseY = 2,
}
