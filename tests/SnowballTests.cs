/*
 * Checks throwing, refilling and the things snowballs hit. MakeThrower rebuilds the Player, then
 * "Main Camera", then "thrower" hierarchy and a snowball prefab with a Collider and Rigidbody.
 * Throws then spawn "snowball(Clone)" objects, and the scripts on barrels, walls and pickups look
 * for that name. The tests fire, send collision and trigger messages by hand, and check spawned
 * clones, counts shown in ballText, sounds and destruction.
 */
using UnityEngine;
using Xunit;

public class SnowballTests : Scene
{
	/// <summary>The player's "Main Camera" and its "thrower", as addsnowballs finds them.</summary>
	private static snowthrow MakeThrower(coins player)
	{
		// Nesting the thrower under the camera under the player makes thrower.transform.root the
		// player. The refill test relies on this to find the player's collider.
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.transform.parent = player.transform;
		snowthrow thrower = Make<snowthrow>("thrower", mainCamera);
		thrower.gameObject.AddComponent<AudioSource>();
		thrower.ballText = Make<GUIText>("ballText").gameObject;
		GameObject prefab = Host.Prefab("snowball");
		prefab.AddComponent<Collider>();
		thrower.snow = prefab.AddComponent<Rigidbody>();
		return thrower;
	}

	[Fact]
	public void FireThrowsASnowballForwardWhileAnyAreLeft()
	{
		coins player = MakePlayer();
		snowthrow thrower = MakeThrower(player);
		// Turned 90 degrees about Y, the player faces +X, so the thrown ball moves at (20, 0, 0).
		// It ignores collisions with the player, and the count drops from 12 to 11.
		player.transform.Rotate(0, 90, 0);
		Input.Press("Fire1");
		Frames(1);
		GameObject ball = GameObject.Find("snowball(Clone)");
		Near(new Vector3(20, 0, 0), ball.GetComponent<Rigidbody>().velocity);
		Assert.True(Physics.GetIgnoreCollision(ball.collider, player.collider));
		Assert.True(thrower.audio.isPlaying);
		Assert.Equal("11", thrower.ballText.guiText.text);

		Object.Destroy(ball);
		// With no snowballs left, Fire1 spawns nothing, stays silent and leaves the count at 0
		// rather than going below it.
		thrower.sCount = 0;
		thrower.audio.Stop();
		Input.Press("Fire1");
		Frames(1);
		Assert.Null(GameObject.Find("snowball(Clone)"));
		Assert.False(thrower.audio.isPlaying);
		Assert.Equal(0, thrower.sCount);
	}

	[Fact]
	public void SnowballIgnoresWallsAndBlastsWhereItHits()
	{
		Collider wall = Make<BoxCollider>("wall");
		// Colliders tagged "wall" are set to ignore the ball on its first frame.
		wall.gameObject.tag = "wall";
		snowball ball = Make<snowball>("snowball(Clone)");
		ball.gameObject.AddComponent<Collider>();
		ball.transform.position = new Vector3(1, 2, 3);
		ball.blast = Host.Prefab("blast").transform;
		Frames(1);
		Assert.True(Physics.GetIgnoreCollision(wall, ball.collider));
		// Hitting anything else spawns a blast clone at the ball's position and destroys the ball.
		ball.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<BoxCollider>("tree")));
		Near(new Vector3(1, 2, 3), GameObject.Find("blast(Clone)").transform.position);
		Assert.False(ball);
	}

	[Fact]
	public void RefillGivesThePlayer15SnowballsAfterItsSound()
	{
		snowthrow thrower = MakeThrower(MakePlayer());
		addsnowballs refill = Make<addsnowballs>("snowballs");
		refill.gameObject.AddComponent<AudioSource>().clip = Clip(0.5f);
		refill.ballText = thrower.ballText;
		// A snowball entering does not trigger the refill. The player's root collider starts the
		// sound.
		refill.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("snowball(Clone)"));
		Assert.False(refill.audio.isPlaying);
		refill.gameObject.SendMessage("OnTriggerEnter", thrower.transform.root.collider);
		Assert.True(refill.audio.isPlaying);
		// The count is still 12 at 0.25 s. At the 0.5 s clip length the refill is gone and the
		// count is 12 + 15 = 27, also shown in ballText.
		Frames(1, 0.25f);
		Assert.Equal(12, thrower.sCount);
		Frames(1, 0.25f);
		Assert.False(refill);
		Assert.Equal(27, thrower.sCount);
		Assert.Equal("27", thrower.ballText.guiText.text);
	}

	[Fact]
	public void BarrelSoundsOnlyForSnowballs()
	{
		barrel target = Make<barrel>("barrel");
		AudioSource sound = target.gameObject.AddComponent<AudioSource>();
		// A collision with "Player" makes no sound. Only "snowball(Clone)" does.
		target.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>("Player")));
		Assert.False(sound.isPlaying);
		target.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>("snowball(Clone)")));
		Assert.True(sound.isPlaying);
	}

	[Fact]
	public void BarrelCoinLandsTipsSpinsAndIsTakenAsACoin()
	{
		coins player = MakePlayer();
		barrelcoins barrel = Make<barrelcoins>("barrel");
		Rigidbody body = barrel.gameObject.AddComponent<Rigidbody>();
		BoxCollider box = barrel.gameObject.AddComponent<BoxCollider>();
		barrel.gameObject.AddComponent<Renderer>();
		barrel.gameObject.AddComponent<AudioSource>().clip = Clip(0.5f);
		barrel.transform.position = new Vector3(1, 2, 3);
		// Hitting "wall" does not start the spin. "cavefloor" lifts the barrel by 0.6, makes it
		// kinematic and turns its collider into a size-2 trigger.
		barrel.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>("wall")));
		Assert.False(barrel.rotate);
		barrel.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>("cavefloor")));
		Near(new Vector3(1, 2.6f, 3), barrel.transform.position);
		Assert.True(body.isKinematic);
		Assert.True(box.isTrigger);
		Near(new Vector3(2, 2, 2), box.size);
		Frames(1, 0.5f);
		// Tipped 90 degrees about X, then spun 50 degrees about its own Y.
		Near(new Vector3(Sin(50), -Cos(50), 0), barrel.transform.forward);

		// A snowball entering hides the barrel and plays its clip. After the 0.5 s clip the barrel
		// is destroyed and the player's tally reaches 1.
		barrel.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("snowball(Clone)"));
		Assert.False(barrel.renderer.enabled);
		Assert.True(barrel.audio.isPlaying);
		Frames(2, 0.25f);
		Assert.False(barrel);
		Assert.Equal(1, player.cCount);
	}
}
