/*
 * Checks player movement and the camera-look scripts. NewPlayer moves a grounded
 * CharacterController from the axis inputs and swaps speed between ice and ground. MouseLookWKeys
 * builds yaw and pitch from the mouse and look keys, with wrapping and clamps. The tests set the
 * axes, step frames and compare positions or forward vectors with angles worked out by hand.
 */
using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
	[Fact]
	public void WalksTurnsAndJumpsOnlyFromTheGround()
	{
		CharacterController body = MakePlayer().GetComponent<CharacterController>();
		body.gameObject.AddComponent<NewPlayer>();
		Input.SetAxis("Vertical", 1);
		Input.SetAxis("Horizontal", 1);
		Frames(1, 0.5f);
		// 6 * 0.5 along the facing, less gravity's 20 * 0.5 * 0.5; then turned 100 * 0.5 degrees.
		Near(new Vector3(0, -5, 3), body.transform.position);
		// A jump adds 8 upward against gravity's 10 over the frame, so y drops only by (8 - 10) ×
		// 0.5 to -6. The step of 3 now follows the 50-degree facing.
		Input.Hold("Jump", true);
		Frames(1, 0.5f);
		Near(new Vector3(3 * Sin(50), -5 + (8 - 10) * 0.5f, 3 + 3 * Cos(50)), body.transform.position);
		body.isGrounded = false;
		Input.SetAxis("Vertical", 0);
		Frames(1, 0.5f);
		// In the air the last velocity carries on and gravity keeps pulling.
		Near(new Vector3(6 * Sin(50), -6 - 6, 3 + 6 * Cos(50)), body.transform.position);
	}

	[Fact]
	public void IceAndGroundSetTheWalkingSpeed()
	{
		// Touching "IceWay" sets speed to 12 and touching "Ground" sets it to 6, each with a
		// printed line.
		NewPlayer walker = MakePlayer().gameObject.AddComponent<NewPlayer>();
		Collider iceWay = Make<BoxCollider>("IceWay");
		walker.gameObject.SendMessage("OnTriggerEnter", iceWay);
		Assert.Equal(12, walker.speed);
		walker.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("Ground"));
		Assert.Equal(6, walker.speed);
		Assert.Equal("On Ice!\nOn Ground!\n", Printed);

		// The ice script on IceWay ignores snowballs and prints "On Ice!" only for the walker's
		// collider.
		iceWay.gameObject.AddComponent<ice>();
		iceWay.gameObject.SendMessage("OnTriggerEnter", Make<BoxCollider>("snowball(Clone)"));
		iceWay.gameObject.SendMessage("OnTriggerEnter", walker.GetComponent<Collider>());
		Assert.Equal("On Ice!\nOn Ground!\nOn Ice!\n", Printed);
	}

	[Fact]
	public void MouseTurnsAfterUpdateWithPitchClamped()
	{
		MouseLookWKeys look = Make<MouseLookWKeys>("Main Camera");
		Rigidbody rigidbody = look.gameObject.AddComponent<Rigidbody>();
		// Each mouse unit adds 15 degrees. Mouse X 2 gives yaw 30, and Mouse Y 5 would give 75,
		// which is clamped to 60. The rigidbody's rotation is also frozen.
		Input.SetAxis("Mouse X", 2);
		Input.SetAxis("Mouse Y", 5);
		Frames(1);
		Assert.True(rigidbody.freezeRotation);
		Assert.Equal(30, look.rotationX);
		Assert.Equal(60, look.rotationY);
		// Yaw 30 then pitch up 60, as the Invoked key methods set it last.
		Near(new Vector3(Cos(60) * Sin(30), Sin(60), Cos(60) * Cos(30)), look.transform.forward);
	}

	[Theory]
	[InlineData(Axes.MouseX, 2, 0, 20, 10)]
	[InlineData(Axes.MouseY, 0, 1, -10, 25)]
	public void OneAxisModesAddOnlyTheirMouseAxis(Axes mode, float mouseX, float mouseY, float yaw, float pitch)
	{
		MouseLookWKeys look = Make<MouseLookWKeys>("Main Camera");
		look.Axis = mode;
		look.rotationX = -10;
		look.rotationY = 10;
		Input.SetAxis("Mouse X", mouseX);
		Input.SetAxis("Mouse Y", mouseY);
		Frames(1);
		Assert.Equal(yaw, look.rotationX);
		Assert.Equal(pitch, look.rotationY);
		// The key methods run after Update, so the stored yaw and pitch both end up applied.
		Near(new Vector3(Cos(pitch) * Sin(yaw), Sin(pitch), Cos(pitch) * Cos(yaw)), look.transform.forward);
	}

	[Fact]
	public void KeysAddLookSpeedAndAnglesWrapOnceThenClamp()
	{
		MouseLookWKeys look = Make<MouseLookWKeys>("Main Camera");
		look.rotationX = -365;
		look.rotationY = 370;
		Input.SetAxis("LookAround", 1);
		Input.SetAxis("LookUp", -1);
		Frames(1);
		// -365 + 2 wraps to -3; 370 - 2 wraps to 8.
		Assert.Equal(-3, look.rotationX);
		Assert.Equal(8, look.rotationY);
		// The next frame would take yaw from -3 to -1, but maximumX clamps it to -2. Pitch goes
		// from 8 to 6.
		look.maximumX = -2;
		Frames(1);
		Assert.Equal(-2, look.rotationX);
		Assert.Equal(6, look.rotationY);
	}

	[Fact]
	public void LookUpTiltsTheCameraAboutZ()
	{
		lookUpDown tilt = Make<lookUpDown>("Main Camera");
		Input.SetAxis("LookUp", 1);
		// LookUp at 1 for 0.5 s tilts the camera 10 degrees about Z.
		Frames(1, 0.5f);
		Near(new Vector3(Cos(10), Sin(10), 0), tilt.transform.right);
	}
}
