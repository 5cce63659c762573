/*
 * Turns the object from mouse motion and from the "LookAround" and "LookUp" key axes. Yaw in
 * degrees builds up in rotationX and pitch in rotationY. Update adds the mouse deltas for the
 * chosen Axes mode. It then schedules Adjust360andClamp, KeyLookAround and KeyLookUp through
 * Invoke with zero delay, so they run after Update returns, not in line. Both Update and the key
 * methods overwrite localRotation from the stored angles.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class MouseLookWKeys : MonoBehaviour
{
	/// <summary>
	/// Picks which branch of Update runs: both axes, yaw only, or pitch only.
	/// </summary>
	public Axes Axis = Axes.MouseXandY;
	public float sensitivityX = 15F;
	public float sensitivityY = 15F;
	public float minimumX = -360F;
	public float maximumX = 360F;
	public float minimumY = -60F;
	public float maximumY = 60F;
	/// <summary>
	/// Running yaw and pitch in degrees, kept between frames and shared by every method here.
	/// </summary>
	public float rotationX = 0F;
	public float rotationY = 0F;
	public float lookSpeed = 2;

	public void  Update ()
	{
	if (Axis == Axes.MouseXandY)
	{
		rotationX += Input.GetAxis("Mouse X") * sensitivityX;
		rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
		
		// These run by name after this Update, so the rotation applied below still uses the angles
		// from before this frame's clamp.
		Invoke("Adjust360andClamp",0);
		Invoke("KeyLookAround",0);
		Invoke("KeyLookUp",0);
		
		if (Input.GetAxis("LookAround") == 0)
		{
			// This only applies while no key look is held, so mouse yaw does not fight
			// KeyLookAround over localRotation in the same frame.
			transform.localRotation = Quaternion.AxisAngle (Vector3.up, Mathf.Deg2Rad * rotationX);
		}
		if (Input.GetAxis("LookUp") == 0)
		{
			// Pitch is multiplied onto the yaw rotation set just above, so the order is always yaw
			// first, then pitch.
			transform.localRotation = transform.localRotation * Quaternion.AxisAngle (Vector3.left, Mathf.Deg2Rad * rotationY);
		}
	}
	else if (Axis == Axes.MouseX)
	{
		rotationX += Input.GetAxis("Mouse X") * sensitivityX;
		
		Invoke("Adjust360andClamp",0);
		Invoke("KeyLookAround",0);
		Invoke("KeyLookUp",0);
		
		if (Input.GetAxis("LookAround") == 0)
		{
			transform.localRotation = Quaternion.AxisAngle (Vector3.up, Mathf.Deg2Rad * rotationX);
		}
	}
	else if (Axis == Axes.MouseY)
	{
		rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
		
		Invoke("Adjust360andClamp",0);
		Invoke("KeyLookAround",0);
		Invoke("KeyLookUp",0);
		
		if (Input.GetAxis("LookUp") == 0)
		{
			transform.localRotation = Quaternion.AxisAngle (Vector3.left, Mathf.Deg2Rad * rotationY);
		}
	}
	}

	public void KeyLookAround ()
	{
		// Key input adds lookSpeed degrees per unit of axis per call, with no Time.deltaTime, so
		// it depends on frame rate.
		rotationX += Input.GetAxis("LookAround") * lookSpeed;
		Invoke("Adjust360andClamp",0);

		transform.localRotation = Quaternion.AxisAngle (Vector3.up, Mathf.Deg2Rad * rotationX);
	}

	public void KeyLookUp ()
	{
		rotationY += Input.GetAxis("LookUp") * lookSpeed;
		Invoke("Adjust360andClamp",0);
		
		transform.localRotation = transform.localRotation * Quaternion.AxisAngle (Vector3.left, Mathf.Deg2Rad * rotationY);
	}

	public void Adjust360andClamp ()
	{
		// Wraps by a single 360 step. For example, -370 becomes -10.
		if (rotationX < -360) rotationX += 360;
		if (rotationX > 360) rotationX -= 360;
		
		if (rotationY < -360) rotationY += 360;
		if (rotationY > 360) rotationY -= 360;
		
		// The clamp runs after wrapping. With the default limits, a pitch of 75 becomes 60.
		rotationX = Mathf.Clamp (rotationX, minimumX, maximumX);
		rotationY = Mathf.Clamp (rotationY, minimumY, maximumY);
	}

	public void  Start ()
	{
		// Stops physics torque from turning the body against the scripted rotation.
		if(rigidbody)
		rigidbody.freezeRotation = true;
	}

	public void Main ()
	{
	}
}
