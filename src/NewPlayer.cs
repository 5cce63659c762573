/*
 * Moves a CharacterController each physics step. While the controller is grounded, the Vertical
 * axis sets the speed along the facing direction, Horizontal turns the body, and Jump sets the
 * upward speed. Gravity is applied in every step. Trigger contacts with objects named "IceWay" or
 * "Ground" switch the walking speed between 12 and 6.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class NewPlayer : MonoBehaviour
{
	private Vector3 moveDirection = Vector3.zero;
	public float speed = 6F;
	public float jumpSpeed = 8F;
	public float gravity = 20F;
	public int rotationSpeed = 100;
	public float pushPower = 0.3f;

	public void FixedUpdate ()
	{
	CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));
	if (controller.isGrounded)
	{
		// The velocity is rebuilt only on the ground, so in the air the last horizontal velocity
		// carries on.
		moveDirection = new Vector3(0, 0, Input.GetAxis("Vertical"));
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;

		var v = Input.GetAxis("Horizontal");
		
		v = rotationSpeed * v;
		// rotationSpeed is in degrees per second. Full input over a 0.02 s step turns the body 2
		// degrees.
		v *= Time.deltaTime;
		transform.Rotate(0, v, 0);
		
		if (Input.GetButton("Jump"))
		{
			moveDirection.y = jumpSpeed;
		}
	}
	// This runs even when grounded, which keeps the controller pressed down so isGrounded stays
	// true.
	moveDirection.y -= gravity * Time.deltaTime;
	controller.Move(moveDirection * Time.deltaTime);
	}

	public void OnTriggerEnter (System.Object obj)
	{
	if( RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(obj, "transform"), "name"), "IceWay") )
	{
		print("On Ice!");
		speed = 12.0f;
	}
	if( RuntimeServices.EqualityOperator(RuntimeServices.GetProperty(RuntimeServices.GetProperty(obj, "transform"), "name"), "Ground") )
	{
		print("On Ground!");
		speed = 6.0f;
	}
	}

	public void Main ()
	{
	}
}
