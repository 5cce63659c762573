/*
 * Checks the coin-fed gate, the drawbridge trigger and the two button-driven swinging parts. The
 * feeding tests hand the player's coins to a trigger in batches. They then check which marker
 * objects have moved, what sound plays and where the opened parts end up after many frames.
 */
using UnityEngine;
using Xunit;

public class GateTests : Scene
{
	/// <summary>
	/// For N markers, creates objects named prefix1 to prefixN and stores each one in the script's
	/// public field of the same name through reflection.
	/// </summary>
	private static Transform[] Markers(object script, string prefix, int count)
	{
		Transform[] markers = new Transform[count];
		for (int i = 0; i < count; i++)
		{
			markers[i] = new GameObject(prefix + (i + 1)).transform;
			script.GetType().GetField(prefix + (i + 1)).SetValue(script, markers[i]);
		}
		return markers;
	}

	[Fact]
	public void GateLowersASegmentPerCoinAndOpensAtTwelve()
	{
		coins player = MakePlayer();
		gate gate = Make<gate>("GateTrigger");
		AudioSource sound = gate.gameObject.AddComponent<AudioSource>();
		gate.CoinHolder = player.gameObject;
		gate.clip1 = Clip(1);
		gate.clip2 = Clip(1);
		gate.lgate = new GameObject("lgate").transform;
		gate.rgate = new GameObject("rgate").transform;
		Transform[] segments = Markers(gate, "Segment", 12);
		Frames(1);
		player.cCount = 5;
		// Five coins empty the tally and play clip2. The first five segments end at z 0 and the
		// other seven at z 0.1.
		gate.gameObject.SendMessage("OnTriggerEnter", player.collider);
		Assert.Equal(0, player.cCount);
		Assert.Same(gate.clip2, sound.clip);
		for (int i = 0; i < 12; i++)
			Assert.Equal(i < 5 ? 0 : 0.1f, segments[i].position.z, 3);

		// The player bumping a fir tree adds 5 more; 2 coins then make 12.
		player.gameObject.AddComponent<Player>().gameObject.SendMessage("OnCollisionEnter", new Collision(Make<Collider>("firtree")));
		Assert.Equal(10, gate.coinsplaced);
		// Two more coins reach 12. This resets every segment to z 0 and plays clip1.
		player.cCount = 2;
		gate.gameObject.SendMessage("OnTriggerEnter", player.collider);
		Assert.All(segments, segment => Assert.Equal(0, segment.position.z, 3));
		Assert.Same(gate.clip1, sound.clip);
		Assert.Equal("At gate!\nHit Gate!\nAt gate!\n", Printed);
		sound.Stop();
		// Entering again after the gate has opened does not restart the sound.
		gate.gameObject.SendMessage("OnTriggerEnter", player.collider);
		Assert.False(sound.isPlaying);
		// After 150 frames the two halves have swung 70 degrees in opposite directions about Y.
		Frames(150);
		Near(new Vector3(-Sin(70), 0, Cos(70)), gate.lgate.forward);
		Near(new Vector3(Sin(70), 0, Cos(70)), gate.rgate.forward);
	}

	[Fact]
	public void DrawbridgeAddsCoinsOverVisitsAndLowersFromSix()
	{
		coins player = MakePlayer();
		dbridgecontrol control = Make<dbridgecontrol>("bridgeTrigger");
		control.gameObject.AddComponent<AudioSource>();
		control.p = player.gameObject;
		control.bridge = Make<AudioSource>("bridge").transform;
		control.door = new GameObject("door").transform;
		Transform[] markers = Markers(control, "c", 6);
		Frames(1);
		// After the first frame every c marker sits at z -0.1.
		Assert.All(markers, marker => Assert.Equal(-0.1f, marker.position.z, 3));
		player.cCount = 4;
		// Four coins move c1 to c4 to z 0 and leave the bridge silent and the door unmoved.
		control.gameObject.SendMessage("OnTriggerEnter", player.collider);
		Assert.Equal(0, player.cCount);
		for (int i = 0; i < 6; i++)
			Assert.Equal(i < 4 ? 0 : -0.1f, markers[i].position.z, 3);
		Frames(1);
		Assert.False(control.bridge.audio.isPlaying);
		Assert.Equal(0, control.door.position.z);

		player.cCount = 3;
		// Three more coins bring the count to 7, past 6. All markers are set and the bridge starts
		// to lower: after 200 frames its right axis points up and the door is at z 1.26.
		control.gameObject.SendMessage("OnTriggerEnter", player.collider);
		Assert.All(markers, marker => Assert.Equal(0, marker.position.z, 3));
		Assert.True(control.bridge.audio.isPlaying);
		Frames(200);
		Near(new Vector3(0, 1, 0), control.bridge.right);
		Assert.Equal(1.26f, control.door.position.z, 3);
	}

	[Fact]
	public void UpAndDownButtonsSwingForNearly180Frames()
	{
		drawbridge bridge = Make<drawbridge>("drawbridge");
		pitdoor door = Make<pitdoor>("pitdoor");
		// The bridge turns 0.5 degrees per frame for 179 frames, giving 89.5. The pit door turns
		// 0.8 degrees per frame, giving 143.2.
		Frames(200);
		Near(new Vector3(Cos(89.5f), Sin(89.5f), 0), bridge.transform.right);
		Near(new Vector3(Sin(143.2f), 0, Cos(143.2f)), door.transform.forward);
		Input.Press("Down");
		// Down for 100 frames takes 50 off the bridge (39.5) and 80 off the door. Up then adds 179
		// × 0.5 = 89.5 (129) and 143.2, leaving the door at 143.2 + 63.2.
		Frames(100);
		Near(new Vector3(Cos(39.5f), Sin(39.5f), 0), bridge.transform.right);
		Input.Press("Up");
		Frames(200);
		Near(new Vector3(Cos(129f), Sin(129f), 0), bridge.transform.right);
		Near(new Vector3(Sin(143.2f + 63.2f), 0, Cos(143.2f + 63.2f)), door.transform.forward);
	}
}
