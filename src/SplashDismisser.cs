/*
 * Clicking this object destroys both it and the assigned splash screen object.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class SplashDismisser : MonoBehaviour
{
	public GameObject splashscreen;

	public void OnMouseDown ()
	{
	Destroy(gameObject);
	Destroy(splashscreen);
	}

	public void Main ()
	{
	}
}
