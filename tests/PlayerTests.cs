using UnityEngine;
using Xunit;

public class PlayerTests : Scene
{
	[Fact]
	public void WalksTurnsAndJumpsOnlyFromTheGround()
	{
		CharacterController body = Make<CharacterController>("Player");
		NewPlayer walker = body.gameObject.AddComponent<NewPlayer>();
		body.isGrounded = true;
		Input.SetAxis("Vertical", 1);
		Input.SetAxis("Horizontal", 1);
		Frames(1, 0.5f);
		// 6 * 0.5 along the facing, less gravity's 20 * 0.5 * 0.5; then turned 100 * 0.5 degrees.
		Assert.Equal(3, body.transform.position.z, 3);
		Assert.Equal(-5, body.transform.position.y, 3);
		Input.Hold("Jump", true);
		Frames(1, 0.5f);
		float sideways = 3 * (float)System.Math.Sin(50 * Mathf.Deg2Rad);
		Assert.Equal(sideways, body.transform.position.x, 3);
		Assert.Equal(-5 + (8 - 10) * 0.5f, body.transform.position.y, 3);
		body.isGrounded = false;
		Input.SetAxis("Vertical", 0);
		Frames(1, 0.5f);
		Assert.Equal(2 * sideways, body.transform.position.x, 3);
		Assert.Equal(-6 - 6, body.transform.position.y, 3);
		Assert.Equal(6, walker.speed);
	}
}
