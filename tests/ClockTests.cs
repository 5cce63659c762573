/*
 * Tests the clock and end-of-round scripts by building small scenes in code, running timed frames
 * and checking hand turns, enabled flags, printed output, spawned objects and the level loaded.
 * MakeClock wires a clock to three hands, a timer and a face whose sound is playing; Hit sends it
 * collisions.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ClockTests : Scene
{
	private static clockhit MakeClock()
	{
		clockhit clock = Make<clockhit>("clock");
		clock.shand = Make<clockSecH>("shand").gameObject;
		clock.mhand = Make<clockMinH>("mhand").gameObject;
		clock.hhand = Make<clockHourH>("hhand").gameObject;
		clock.timer = Make<timesup>("playerbox").gameObject;
		clock.face = Make<AudioSource>("face").gameObject;
		clock.face.audio.Play();
		return clock;
	}

	/// <summary>
	/// Each hit makes a new Collider on a new object, so the clock sees the chosen name through
	/// Collision.transform.
	/// </summary>
	private static void Hit(clockhit clock, int times, string name = "snowball(Clone)")
	{
		for (int i = 0; i < times; i++)
			clock.gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>(name)));
	}

	[Fact]
	public void TenSnowballHitsFreezeTheClockAndAnEleventhEndsIt()
	{
		clockhit clock = MakeClock();
		// Twenty half-second frames make ten seconds: the second hand is expected at 60 and the
		// minute hand at 1, a sixtieth as far.
		Frames(20, 0.5f);
		Near(new Vector3(Cos(60), Sin(60), 0), clock.shand.transform.right);
		Near(new Vector3(Cos(1), Sin(1), 0), clock.mhand.transform.right);
		// For a turn about Z, z is the sine of half the angle, so the hour hand is expected to
		// have turned 0.016.
		Assert.Equal(Sin(0.016f / 2), clock.hhand.transform.localRotation.z, 6);

		// With a Player hit first, ten snowball hits are expected to end the output with 9 then
		// Time freeze!, and to stop the timer, every hand and the face's sound.
		Hit(clock, 1, "Player");
		Hit(clock, 10);
		Frames(1);
		Assert.EndsWith("9\nTime freeze!\n", Printed);
		Assert.False(clock.timer.GetComponent<timesup>().enabled);
		Assert.False(clock.shand.GetComponent<clockSecH>().enabled);
		Assert.False(clock.mhand.GetComponent<clockMinH>().enabled);
		Assert.False(clock.hhand.GetComponent<clockHourH>().enabled);
		Assert.False(clock.face.audio.isPlaying);
		Quaternion stopped = clock.shand.transform.localRotation;
		Frames(5, 0.5f);
		Assert.Equal(stopped, clock.shand.transform.localRotation);

		// An eleventh snowball hit is expected to destroy the clock, so its bool conversion gives
		// false.
		Hit(clock, 1);
		Frames(1);
		Assert.False(clock);
	}

	[Fact]
	public void FewerThanTenHitsAreForgottenEvery200Frames()
	{
		clockhit clock = MakeClock();
		// The hits survive 150 + 49 frames; the 200th frame since the clock was made clears them,
		// and one later hit leaves the timer running.
		Frames(150);
		Hit(clock, 9);
		Frames(49);
		Assert.Equal(9, clock.hitcount);
		Frames(1);
		Assert.Equal(0, clock.hitcount);
		Hit(clock, 1);
		Frames(1);
		Assert.True(clock.timer.GetComponent<timesup>().enabled);
	}

	[Fact]
	public void TimesUpDarkensStopsThePlayerAndLoses()
	{
		timesup timer = Make<timesup>("playerbox");
		timer.gameObject.AddComponent<AudioSource>().volume = 0.2f;
		timer.lights = Make<AudioSource>("lights").gameObject;
		timer.player = Make<NewPlayer>("Player").transform;
		timer.player.gameObject.AddComponent<CharacterController>();
		timer.thrower = new GameObject("thrower").transform;
		timer.whirl = Host.Prefab("whirl").transform;
		timer.whirl.gameObject.tag = "whirl";
		timer.black = Make<fadetoblack>("black").gameObject;
		timer.black.AddComponent<GUITexture>();
		timer.timeleft = 22;
		Frames(1, 1.5f);
		Assert.Equal(1, timer.audio.volume);
		Assert.Equal(0, timer.lights.audio.volume);
		Assert.True(timer.player.GetComponent<NewPlayer>().enabled);

		// At 11.5 seconds in all, the player and thrower are expected to stop. Four whirl copies
		// are expected at +z, -z, +x, -x; the prefab, being out of the scene, is not found.
		Frames(1, 9);
		Frames(1, 1);
		Assert.False(timer.player.GetComponent<NewPlayer>().enabled);
		Assert.False(timer.thrower.active);
		Vector3[] whirls = GameObject.FindGameObjectsWithTag("whirl").Select(whirl => whirl.transform.position).ToArray();
		Assert.Equal(new[] { new Vector3(0, 0, 1), new Vector3(0, 0, -1), new Vector3(1, 0, 0), new Vector3(-1, 0, 0) }, whirls);
		Assert.False(timer.black.GetComponent<fadetoblack>().fadein);

		Frames(1, 6);
		Assert.True(timer.black.GetComponent<fadetoblack>().fadein);
		Assert.Null(Application.loadedLevelName);
		Frames(1, 4);
		Assert.Equal("losescene", Application.loadedLevelName);
	}

	[Fact]
	public void SpawnerStopsThePlayerAfter360SecondsThenMakesTheWhirl()
	{
		instantiatetest spawner = Make<instantiatetest>("spawner");
		spawner.transform.position = new Vector3(4, 0, 4);
		spawner.Player = Make<NewPlayer>("Player").gameObject;
		spawner.Player.AddComponent<CharacterController>();
		spawner.Obj = Host.Prefab("whirl").transform;
		// Start runs in the first frame, so its 360-second wait ends at 360.5 seconds. The player
		// is still enabled at 360 seconds, and the whirl appears one second after it stops.
		Frames(1, 0.5f);
		Frames(1, 359.5f);
		Assert.True(spawner.Player.GetComponent<NewPlayer>().enabled);
		Frames(1, 0.5f);
		Assert.False(spawner.Player.GetComponent<NewPlayer>().enabled);
		Assert.Null(GameObject.Find("whirl(Clone)"));
		Frames(1, 1);
		Near(new Vector3(4, 0, 4), GameObject.Find("whirl(Clone)").transform.position);
	}

	[Fact]
	public void FadeFallsAfterItsDelayAndRisesWhenFadingIn()
	{
		fadetoblack fade = Make<fadetoblack>("black");
		GUITexture screen = fade.gameObject.AddComponent<GUITexture>();
		fade.initialDelay = 1;
		// After the one-second delay, alpha keeps the default 0.5 and then falls by 1 per second
		// to 0.25, staying at 0 rather than below. Fading in raises it again at the same rate.
		Frames(1, 1);
		Assert.Equal(0.5f, screen.color.a);
		Frames(1, 0.25f);
		Assert.Equal(0.25f, screen.color.a);
		Frames(2, 0.25f);
		Assert.Equal(0, screen.color.a);

		fade.fadein = true;
		Frames(1, 0.25f);
		Assert.Equal(0.25f, screen.color.a);
		Near(new Vector3(1, 1, 0), fade.transform.localScale);
		Frames(2, 0.25f);
		Assert.Equal(0.5f, screen.color.a);
	}
}
