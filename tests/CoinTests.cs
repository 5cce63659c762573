/*
 * Checks the coin pickup, the coin tally and the two hat scripts. Each test builds the objects in
 * a fresh scene and sets the public fields a script reads before any frame runs. It then calls the
 * Unity messages by hand through SendMessage, steps frames with chosen lengths, and asserts on
 * transforms, audio, printed text and whether objects still exist.
 */
using UnityEngine;
using Xunit;

public class CoinTests : Scene
{
	[Theory]
	[InlineData("Player")]
	[InlineData("snowball(Clone)")]
	public void CoinSpinsAndIsTakenAfterItsSound(string taker)
	{
		// MakePlayer supplies the "Player" collider and the coins tally that the coin credits when
		// taken.
		coins player = MakePlayer();
		coin pickup = Make<coin>("coin");
		pickup.gameObject.AddComponent<AudioSource>();
		pickup.gameObject.AddComponent<Renderer>();
		pickup.c1 = Clip(1);
		pickup.c2 = Clip(0.5f);
		// One 0.5 s frame starts clip c1 and turns the coin 50 degrees about Y, so its forward
		// becomes (sin 50, 0, cos 50).
		Frames(1, 0.5f);
		Assert.Same(pickup.c1, pickup.audio.clip);
		Assert.True(pickup.audio.isPlaying);
		Near(new Vector3(Sin(50), 0, Cos(50)), pickup.transform.forward);

		// A collider named "tree" is neither the player nor a snowball, so the coin stays visible.
		pickup.gameObject.SendMessage("OnTriggerEnter", Make<Collider>("tree"));
		Assert.True(pickup.renderer.enabled);
		// Both InlineData cases count as a take: the player's own collider, or a collider named
		// "snowball(Clone)".
		pickup.gameObject.SendMessage("OnTriggerEnter", taker == "Player" ? player.collider : Make<Collider>(taker));
		Assert.False(pickup.renderer.enabled);
		Assert.Same(pickup.c2, pickup.audio.clip);
		Assert.Equal("Got Coin!\n", Printed);
		// The coin outlives the first 0.25 s frame and is gone after the second, which matches
		// c2's 0.5 s length. The tally is credited by then.
		Frames(1, 0.25f);
		Assert.True(pickup);
		Frames(1, 0.25f);
		Assert.False(pickup);
		Assert.Equal(1, player.cCount);
	}

	[Fact]
	public void TallyShowsCoinsAndLatchesTheKey()
	{
		coins player = MakePlayer();
		player.cCount = 3;
		// Setting keyCount latches gotkey on the next frame, and clearing keyCount afterwards
		// leaves gotkey true.
		player.keyCount = true;
		Frames(1);
		Assert.Equal("3", player.coinText.guiText.text);
		Assert.True(player.gotkey);
		player.keyCount = false;
		Frames(1);
		Assert.True(player.gotkey);
	}

	[Fact]
	public void HatOnTheGroundDropsItsCoin()
	{
		hatpoint hat = Make<hatpoint>("hat");
		hat.hat = 3;
		hat.coin = Host.Prefab("coin").transform;
		hat.ground = Make<AudioSource>("Ground").gameObject;
		// A collision with anything other than the ground object spawns no coin.
		hat.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>("tree")));
		Assert.Null(GameObject.Find("coin(Clone)"));
		hat.gameObject.SendMessage("OnCollisionEnter", new Collision(hat.ground.AddComponent<Collider>()));
		Assert.True(hat.ground.audio.isPlaying);
		// Hitting ground plays its sound, drops a "coin(Clone)" at a fixed world spot and destroys
		// the hat.
		Near(new Vector3(25.7f, 1, -15.2f), GameObject.Find("coin(Clone)").transform.position);
		Assert.False(hat);
	}

	[Fact]
	public void CrownHatOnTheDaisMovesTheKingsWallAndTheKey()
	{
		hatpoint hat = Make<hatpoint>("hat");
		hat.kingwall = new GameObject("kingwall").transform;
		hat.key = new GameObject("key").transform;
		// A collider named "palacedais" prints, moves the king's wall and the key to fixed local
		// positions, and destroys the hat.
		hat.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>("palacedais")));
		Assert.Equal("Crown Down\n", Printed);
		Near(new Vector3(-0.6f, 1.5f, 0), hat.kingwall.localPosition);
		Near(new Vector3(33, 3.2f, 22.5f), hat.key.localPosition);
		Assert.False(hat);
	}

	[Fact]
	public void HatMakesThePocketWatchWhichRisesAndSpins()
	{
		hatWatch hat = Make<hatWatch>("hat");
		hat.transform.position = new Vector3(1, 0, 2);
		hat.pwatch = Host.Prefab("pocketwatch").AddComponent<watch>().transform;
		hat.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>("Ground")));
		Assert.Equal("hit ground\n", Printed);
		Assert.False(hat);
		Transform pocketwatch = GameObject.Find("pocketwatch(Clone)").transform;
		// After one 0.5 s frame the clone sits 0.3 above the hat's spot and has turned 100 degrees
		// about Y.
		Frames(1, 0.5f);
		Near(new Vector3(1, 0.3f, 2), pocketwatch.position);
		Near(new Vector3(Sin(100), 0, Cos(100)), pocketwatch.forward);
	}
}
