/*
 * Each press of Fire1 throws one snowball while any remain, launching it forward at sspeed from
 * this object, and shows the remaining count on the ballText label.
 */
using System;
using UnityEngine;

[System.Serializable]
public class snowthrow : MonoBehaviour
{
	public Rigidbody snow;
	public int sspeed = 20;
	public int sCount = 12;
	public GameObject ballText;
	
	public void Update ()
	{    	     

	if (sCount > 0)
	{
	if(Input.GetButtonDown("Fire1"))
	{
	Rigidbody clone;
	// The random spin is only cosmetic, because the next line sets velocity along this object's
	// facing.
	clone = (Rigidbody)Instantiate(snow,transform.position,UnityEngine.Random.rotation);
	clone.velocity = transform.TransformDirection(Vector3.forward * sspeed);	
	// Without these two calls the new ball could collide with the thrower's own root colliders.
	Physics.IgnoreCollision(clone.collider, transform.root.collider);
	Physics.IgnoreCollision(clone.collider, transform.root.root.collider);	
	audio.Play();  	
	sCount -- ;	
	ballText.guiText.text = sCount.ToString();
	}
	}	
	}
}
