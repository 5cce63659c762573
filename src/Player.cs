/*
 * On a collision with an object named "firtree", finds "GateTrigger" and adds 5 to the coinsplaced
 * value on its gate component. Both the read and the write go through late-bound runtime calls.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class Player : MonoBehaviour
{
	public Player ()
	{
	}

	public void OnCollisionEnter (System.Object obj)
	{
	if( RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(obj, "transform"), "name"), "firtree") )
	{
		print("Hit Gate!");
		GameObject gatetrigger = GameObject.Find("GateTrigger");
		RuntimeServices.SetProperty(gatetrigger.GetComponent(typeof(gate)), "coinsplaced", RuntimeServices.InvokeBinaryOperator("op_Addition", RuntimeServices.GetProperty(gatetrigger.GetComponent(typeof(gate)), "coinsplaced"), 5));
	}
	}

	public void Main ()
	{
	}
}
