/*
 * Lets the particle emitter run only briefly. emittime starts at 1, reaches 4 on the third Update,
 * and emission is switched off from then on.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class emitonce : MonoBehaviour
{
	public int emittime = 1;

	public void Update ()
	{
	emittime = emittime + 1;
	if( emittime > 3 )
	{
		particleEmitter.emit = false;
	}
	}

	public void Main ()
	{
	}
}
