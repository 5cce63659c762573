/*
 * Plays clip c1 once when it appears and spins the coin 100 degrees per second about Y.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public partial class coin : MonoBehaviour
{
	public AudioClip c1;
	public AudioClip c2;


	public void Start ()
	{
	audio.clip = c1;
	audio.Play();
	}

	public void Update ()
	{
	transform.Rotate(new Vector3(0, 100 * Time.deltaTime, 0));
	}

	public void Main ()
	{
	}
}
