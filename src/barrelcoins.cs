/*
 * Turns a falling barrel into a spinning pickup when it hits "cavefloor". On that hit it rises 0.6
 * units, tips 90 degrees about X, and becomes a kinematic trigger with a doubled collider size.
 * After that, Update spins it every frame.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public partial class barrelcoins : MonoBehaviour
{
	public bool rotate = false;

	public barrelcoins ()
	{
	}

	public void OnCollisionEnter (System.Object obj)
	{
	if( RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(obj, "transform"), "name"), "cavefloor") )
	{
		rotate = true;
		Vector3 temp = transform.position;
		temp.y += 0.6f;
		transform.position = temp;
		transform.Rotate(new Vector3(90, 0, 0));
		// Kinematic so that physics no longer moves it after it has been placed.
		GetComponent<Rigidbody>().isKinematic = true;
		RuntimeServices.SetProperty(GetComponent(typeof(Collider)), "isTrigger", true);
		// The "size" property is looked up on the collider's runtime type and doubled, which makes
		// the pickup area larger.
		RuntimeServices.SetProperty(GetComponent(typeof(Collider)), "size", RuntimeServices.InvokeBinaryOperator("op_Multiply", RuntimeServices.GetProperty(gameObject.GetComponent(typeof(Collider)), "size"), 2));
	}
	}

	public void Update ()
	{
	if( rotate == true )
	{
		// Turns it 100 degrees per second about Y.
		transform.Rotate(new Vector3(0, 100 * Time.deltaTime, 0));
	}
	}

	public void Main ()
	{
	}
}
