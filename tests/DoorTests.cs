/*
 * Covers the scripts that open doors and the finale they lead to: the hidden-door trigger, the
 * knocked can, the key pickup, the treasure chest and the crown. The door openings share a single
 * position table and a helper, so both routes are checked against the same four-step path. The
 * chest and crown tests depend on timing: they step exact frame counts and then check sounds,
 * counters and poses at those points.
 */
using UnityEngine;
using Xunit;

public class DoorTests : Scene
{
	/// <summary>
	/// Expected door positions. The first is checked straight after the trigger, before any frame.
	/// The other three are checked after each following 0.25 s frame.
	/// </summary>
	private static readonly Vector3[] doorSteps =
	{
		new Vector3(34.3f, 0.3f, 17.8f), new Vector3(34.6f, 0.37f, 18.4f), new Vector3(34.9f, 0.42f, 19.2f), new Vector3(35.2f, 0.5f, 20.08f),
	};

	/// <summary>
	/// Requires the door's sound to already be playing when called. It then steps four 0.25 s
	/// frames, one after each position check.
	/// </summary>
	private static void OpensInFourSteps(Transform door)
	{
		Assert.True(door.audio.isPlaying);
		foreach (Vector3 step in doorSteps)
		{
			Near(step, door.position);
			Frames(1, 0.25f);
		}
	}

	[Fact]
	public void HiddenDoorOpensOnceForThePlayer()
	{
		coins player = MakePlayer();
		hiddoor trigger = Make<hiddoor>("hiddoor");
		trigger.door = Make<AudioSource>("door").transform;
		// A snowball entering the trigger does not open the door.
		trigger.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("snowball(Clone)"));
		Assert.False(trigger.door.audio.isPlaying);
		trigger.gameObject.SendMessage("OnTriggerEnter", player.collider);
		OpensInFourSteps(trigger.door);
		// The sound is stopped by hand so that any restart would show. A second entry by the
		// player stays silent, which proves the door opens only once.
		trigger.door.audio.Stop();
		trigger.gameObject.SendMessage("OnTriggerEnter", player.collider);
		Assert.False(trigger.door.audio.isPlaying);
	}

	[Fact]
	public void KnockedCanOpensTheDoor()
	{
		canscript can = Make<canscript>("can");
		can.gameObject.AddComponent<BoxCollider>();
		can.door = Make<AudioSource>("door").transform;
		// A snowball hit leaves the can's collider in place. A hit by "Ground" removes it and
		// starts the door.
		can.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>("snowball(Clone)")));
		Assert.NotNull(can.collider);
		can.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>("Ground")));
		Assert.Null(can.collider);
		OpensInFourSteps(can.door);
	}

	[Fact]
	public void KeySpinsUntilPickedUpOnce()
	{
		coins player = MakePlayer();
		key pickup = Make<key>("key");
		pickup.gameObject.AddComponent<AudioSource>();
		pickup.Player = player.gameObject;
		pickup.keysize = pickup.gameObject;
		pickup.PickupPoint = new GameObject("PickupPoint").transform;
		pickup.transform.position = new Vector3(0, 0, 2);
		// Five 1 s frames with the key 2 units from the player leave it spun 10 degrees about Y
		// and not yet collected.
		Frames(5, 1f);
		Near(new Vector3(Sin(10), 0, Cos(10)), pickup.transform.forward);
		Assert.False(player.keyCount);

		// At 0.4 units the key is taken within three frames. It prints, plays, becomes a child of
		// the player at a fixed local pose facing +Z at scale 0.2, and sets keyCount.
		pickup.transform.position = new Vector3(0, 0, 0.4f);
		Frames(3);
		Assert.Equal("Got Key!\n", Printed);
		Assert.True(pickup.audio.isPlaying);
		Assert.Same(player.transform, pickup.transform.parent);
		Near(new Vector3(0.12f, 0.72f, 0.27f), pickup.transform.localPosition);
		Near(new Vector3(0, 0, 1), pickup.transform.forward);
		Near(new Vector3(0.2f, 0.2f, 0.2f), pickup.transform.localScale);
		Assert.True(player.keyCount);
	}

	[Fact]
	public void ChestOpensWithTheKeyAndRaisesTheCrown()
	{
		coins player = MakePlayer();
		treasChest chest = Make<treasChest>("lock");
		chest.gameObject.AddComponent<AudioSource>();
		chest.CoinHolder = player.gameObject;
		chest.ProximityPoint = player.transform;
		chest.cover = Make<AudioSource>("cover").transform;
		chest.crown = new GameObject("crown").transform;
		chest.key = new GameObject("key");
		// Without the key, the chest's covertime counter stays at 0.
		Frames(1);
		Assert.Equal(0, chest.covertime);

		player.keyCount = true;
		// Once keyCount is set, 45 frames are enough for the cover sound to start and the key
		// object to be destroyed. The chest's own sound waits until the cover sound has stopped.
		Frames(45);
		Assert.True(chest.cover.audio.isPlaying);
		Assert.False(chest.key);
		Assert.False(chest.audio.isPlaying);
		chest.cover.audio.Stop();
		Frames(1);
		Assert.True(chest.audio.isPlaying);
		Frames(250);
		Assert.False(chest.cover.audio.isPlaying);
		Assert.Equal(230, chest.covertime);
		// The cover turns from frame 31 to 119, the crown rises from frame 31 to 230.
		Near(new Vector3(0, Sin(89), Cos(89)), chest.cover.forward);
		// Over the 200 rising frames the crown climbs 0.007 per frame, which gives y = 1.4.
		Assert.Equal(200 * 0.007f, chest.crown.position.y, 3);
	}

	[Fact]
	public void SnowballCrownsThePlayerThenTheSnowKing()
	{
		coins player = MakePlayer();
		crown theCrown = Make<crown>("crown");
		theCrown.gameObject.AddComponent<AudioSource>();
		theCrown.Player = player.gameObject;
		// Each string must match a public GameObject field of crown, because the field is set
		// through reflection by that name.
		foreach (string part in new[] { "topdais", "bottomdais", "tstep", "mstep", "bstep", "snowking" })
			typeof(crown).GetField(part).SetValue(theCrown, new GameObject(part));
		theCrown.snowkingp = new GameObject("snowkingp").transform;
		theCrown.snowkingp.position = new Vector3(5, 0, 5);
		theCrown.looktarget = new GameObject("looktarget").transform;
		theCrown.crownonsnd = Clip(1);
		theCrown.white = Make<fadetoblack>("white").gameObject;
		theCrown.white.AddComponent<GUITexture>();
		treasChest chest = Make<treasChest>("lock");
		// The chest is disabled, yet covertime still reads 230 after the crown is taken.
		chest.enabled = false;
		Screen.showCursor = false;

		// The player's touch alone does not take the crown. Only a snowball hit makes the player
		// carry it.
		theCrown.gameObject.SendMessage("OnTriggerEnter", player.collider);
		Assert.Same(null, theCrown.transform.parent);
		theCrown.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("snowball(Clone)"));
		Assert.True(theCrown.audio.isPlaying);
		Assert.Same(player.transform, theCrown.transform.parent);
		Near(new Vector3(0, 0.75f, 0.27f), theCrown.transform.localPosition);
		Near(new Vector3(0.2f, 0.2f, 0.2f), theCrown.transform.localScale);
		Assert.Equal(230, chest.covertime);
		Assert.True(player.crownCount);
		Near(new Vector3(-2.8f, -0.27f, 0), theCrown.bstep.transform.localPosition);
		Near(new Vector3(30.7f, 1.7f, 22.2f), theCrown.snowking.transform.localPosition);
		Near(new Vector3(5, 1.5f, 5), theCrown.snowkingp.position);

		// With the player unrotated, the carried crown's local (0, 0.75, 0.27) lands exactly on
		// snowkingp at (5, 1.5, 5). Within two frames this puts the crown on the snow king.
		player.transform.position = new Vector3(5, 0.75f, 4.73f);
		Frames(2);
		Assert.Equal("Crown on!\n", Printed);
		Assert.Same(theCrown.snowking.transform, theCrown.transform.parent);
		Near(new Vector3(1.1f, 1.1f, 1.2f), theCrown.transform.localScale);
		Assert.Same(theCrown.crownonsnd, theCrown.audio.oneShotClip);
		// The fade has begun 80 frames in, but no level is loaded yet. By 120 frames the cursor is
		// shown and "winscene" is loaded.
		Frames(78);
		Assert.True(theCrown.white.GetComponent<fadetoblack>().fadein);
		Assert.Null(Application.loadedLevelName);
		Frames(40);
		Assert.True(Screen.showCursor);
		Assert.Equal("winscene", Application.loadedLevelName);
	}
}
