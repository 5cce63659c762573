// The host's part: builds the start of the level in code as the scene would, then plays a few
// frames. Everything printed besides the lines below comes from the scripts.
using System;
using UnityEngine;

/// <summary>
/// The names and nesting built below are the ones the scripts look up: coin and barrelcoins find
/// the object named Player, and addsnowballs finds the path /Player/Main Camera/thrower.
/// </summary>
public static class Program
{
	public static void Main()
	{
		GUIText coinText = new GameObject("coinText").AddComponent<GUIText>();
		GUIText ballText = new GameObject("ballText").AddComponent<GUIText>();
		ballText.text = "12";

		GameObject player = new GameObject("Player");
		CharacterController body = player.AddComponent<CharacterController>();
		body.isGrounded = true;
		player.AddComponent<NewPlayer>();
		player.AddComponent<MouseLookWKeys>();
		// The coins script has to sit on the object named Player, because the pickups call
		// GetComponent<coins>() on the object they find by that name.
		player.AddComponent<coins>().coinText = coinText.gameObject;
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.transform.parent = player.transform;
		mainCamera.transform.localPosition = new Vector3(0, 0.9f, 0);
		mainCamera.AddComponent<MouseLookWKeys>();
		GameObject thrower = new GameObject("thrower");
		thrower.transform.parent = mainCamera.transform;
		thrower.AddComponent<AudioSource>();
		snowthrow thrown = thrower.AddComponent<snowthrow>();
		thrown.ballText = ballText.gameObject;
		// The prefab is kept out of the scene. Instantiate names each copy snowball(Clone), which
		// is the name coin and barrelcoins accept.
		GameObject snowballPrefab = Host.Prefab("snowball");
		snowballPrefab.AddComponent<Collider>();
		snowballPrefab.AddComponent<snowball>();
		thrown.snow = snowballPrefab.AddComponent<Rigidbody>();

		GameObject clockface = new GameObject("clockface");
		clockface.AddComponent<AudioSource>();
		timesup timer = new GameObject("playerbox").AddComponent<timesup>();
		timer.gameObject.AddComponent<AudioSource>();
		timer.player = player.transform;
		timer.thrower = thrower.transform;
		playtext play = new GameObject("playtext").AddComponent<playtext>();
		play.gameObject.AddComponent<GUITexture>();
		play.player = player.transform;
		play.mcamera = mainCamera.transform;
		play.thrower = thrower.transform;
		play.playerbox = timer.transform;
		play.clockface = clockface;
		play.directions = new GameObject("directions");

		coin pickup = new GameObject("coin").AddComponent<coin>();
		pickup.transform.position = new Vector3(0, 0.5f, 3);
		pickup.gameObject.AddComponent<AudioSource>();
		pickup.gameObject.AddComponent<Renderer>();
		pickup.c1 = new AudioClip { length = 0.5f };
		pickup.c2 = new AudioClip { length = 0.5f };

		// This first frame runs Awake and Start on everything before the before line is printed.
		Host.RunFrame(0.02f);
		Console.WriteLine("before: coins {0}, balls {1}, player at {2}", coinText.text, ballText.text, player.transform.position);
		play.gameObject.SendMessage("OnMouseDown");
		Input.SetAxis("Vertical", 1);
		for (int frame = 0; frame < 25; frame++)
			Host.RunFrame(0.02f);
		Input.SetAxis("Vertical", 0);
		// The character controller's transform is named Player, so the coin takes its Player
		// branch. It hides, plays and prints at once; the rest waits c2's length.
		pickup.gameObject.SendMessage("OnTriggerEnter", body);
		// Fire1 counts as down during the next frame only.
		Input.Press("Fire1");
		// About 0.6 seconds of frames pass, so the coin's 0.5-second wait ends and the coin is
		// destroyed and counted before the after line.
		for (float time = 0; time < pickup.c2.length + 0.1f; time += 0.02f)
			Host.RunFrame(0.02f);
		Console.WriteLine("after: coins {0}, balls {1}, player at {2}", coinText.text, ballText.text, player.transform.position);
	}
}
