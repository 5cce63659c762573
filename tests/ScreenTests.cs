/*
 * Checks the menu, story and end-screen buttons, the timed loader and quit, and the object kept
 * across level loads. Textures assigns fresh textures to named public fields through reflection.
 * MakeButton gives each button the GUITexture and AudioSource the scripts read. Hovers replays
 * enter and exit to check the texture swap. The tests then click through with OnMouseDown and
 * assert on textures, object positions, cursor lock, the loaded level and opened links.
 */
using UnityEngine;
using Xunit;

public class ScreenTests : Scene
{
	/// <summary>
	/// Returns the textures in the order of the given field names, so callers index them to match
	/// those names.
	/// </summary>
	private static Texture2D[] Textures(object script, params string[] fields)
	{
		Texture2D[] textures = new Texture2D[fields.Length];
		for (int i = 0; i < fields.Length; i++)
			script.GetType().GetField(fields[i]).SetValue(script, textures[i] = new Texture2D());
		return textures;
	}

	/// <summary>Hovering shows the second texture, leaving the first.</summary>
	private static void Hovers(Component button, string enter, Texture2D over, Texture2D away)
	{
		// The enter message shows the first texture given, and OnMouseExit must put back the
		// second.
		button.gameObject.SendMessage(enter);
		Assert.Same(over, button.guiTexture.texture);
		button.gameObject.SendMessage("OnMouseExit");
		Assert.Same(away, button.guiTexture.texture);
	}

	/// <summary>
	/// Both components are added before any frame runs, because the tested scripts use guiTexture
	/// and audio.
	/// </summary>
	private static T MakeButton<T>(string name) where T : Component, new()
	{
		T button = Make<T>(name);
		button.gameObject.AddComponent<GUITexture>();
		button.gameObject.AddComponent<AudioSource>();
		return button;
	}

	[Fact]
	public void StoryClicksThroughSevenScreensThenPlacesTheButtons()
	{
		changeGUI story = MakeButton<changeGUI>("story");
		Texture2D[] screens = Textures(story, "text2", "text3", "text4", "text5", "text6", "text7", "text8");
		story.playtext = new GameObject("playtext");
		story.quittext = new GameObject("quittext");
		Frames(1);
		Assert.True(story.audio.isPlaying);
		// Click n shows screen n + 1, and clicks after the seventh stay on the last screen. Sound
		// plays only on clicks 1, 3, 5 and 7. From the seventh click the play and quit buttons
		// move on screen.
		for (int click = 1; click <= 8; click++)
		{
			// Stopping the sound before each click makes isPlaying reflect that click alone.
			story.audio.Stop();
			story.gameObject.SendMessage("OnMouseDown");
			Assert.Same(screens[System.Math.Min(click, 7) - 1], story.guiTexture.texture);
			Assert.Equal(click % 2 == 1 && click < 8, story.audio.isPlaying);
			Assert.Equal(click >= 7 ? 0.2f : 0, story.playtext.transform.position.y);
		}
		Near(new Vector3(0.5f, 0.08f, 1), story.quittext.transform.position);
	}

	[Fact]
	public void ClosingScreenFreesTheCursorThenClicksToTheButtons()
	{
		switchGUI closing = MakeButton<switchGUI>("closing");
		Texture2D[] screens = Textures(closing, "text2", "text3");
		closing.whitefade = new GameObject("whitefade");
		closing.playtext = new GameObject("playtext");
		closing.quittext = new GameObject("quittext");
		Screen.lockCursor = true;
		// The cursor is still locked at 3.5 s and free at 4 s, by which time whitefade is scaled
		// to zero.
		Frames(1, 0.5f);
		Frames(1, 3);
		Assert.True(Screen.lockCursor);
		Frames(1, 0.5f);
		Assert.False(Screen.lockCursor);
		Near(new Vector3(0, 0, 0), closing.whitefade.transform.localScale);
		// The first click shows text2 and leaves the buttons off screen. The second shows text3
		// and places both buttons.
		closing.gameObject.SendMessage("OnMouseDown");
		Assert.Same(screens[0], closing.guiTexture.texture);
		Assert.Equal(0, closing.playtext.transform.position.x);
		closing.gameObject.SendMessage("OnMouseDown");
		Assert.Same(screens[1], closing.guiTexture.texture);
		Near(new Vector3(0.5f, 0.2f, 1), closing.playtext.transform.position);
		Near(new Vector3(0.5f, 0.08f, 1), closing.quittext.transform.position);
	}

	[Fact]
	public void SplashClickRemovesTheSplash()
	{
		SplashDismisser dismisser = Make<SplashDismisser>("dismisser");
		dismisser.splashscreen = new GameObject("splash");
		// A click destroys both the splash and the dismisser itself.
		dismisser.gameObject.SendMessage("OnMouseDown");
		Assert.False(dismisser.gameObject);
		Assert.Null(GameObject.Find("splash"));
	}

	[Fact]
	public void PlayButtonStartsTheGameAndCursorLockCycles()
	{
		coins player = MakePlayer();
		NewPlayer walker = player.gameObject.AddComponent<NewPlayer>();
		MouseLookWKeys bodyLook = player.gameObject.AddComponent<MouseLookWKeys>();
		MouseLookWKeys cameraLook = Make<MouseLookWKeys>("Main Camera", player.gameObject);
		GameObject thrower = new GameObject("thrower");
		thrower.transform.parent = cameraLook.transform;
		timesup timer = Make<timesup>("playerbox");
		playtext play = MakeButton<playtext>("playtext");
		Texture2D[] looks = Textures(play, "text", "text2");
		play.player = player.transform;
		play.mcamera = cameraLook.transform;
		play.thrower = thrower.transform;
		play.playerbox = timer.transform;
		play.clockface = Make<AudioSource>("clockface").gameObject;
		play.directions = new GameObject("directions");
		Screen.lockCursor = true;
		// The first frame disables walking, both looks, the timer and the thrower, and frees the
		// cursor.
		Frames(1);
		Assert.False(walker.enabled || bodyLook.enabled || cameraLook.enabled || timer.enabled || thrower.active);
		Assert.False(Screen.lockCursor);
		Hovers(play, "OnMouseEnter", looks[1], looks[0]);

		// The click removes the directions and moves the button below the screen. It re-enables
		// all five parts and starts the clock sound, and the cursor locks on the next frame.
		play.gameObject.SendMessage("OnMouseDown");
		Assert.Null(GameObject.Find("directions"));
		Near(new Vector3(0.5f, -0.2f, 1), play.transform.position);
		Assert.True(walker.enabled && bodyLook.enabled && cameraLook.enabled && timer.enabled && thrower.active);
		Assert.True(play.clockface.audio.isPlaying);
		Frames(1);
		Assert.True(Screen.lockCursor);
		Input.Press("Cursor Lock");
		Frames(2);
		Assert.False(Screen.lockCursor);
		// A second press keeps the cursor free for two frames. It locks again on the frame after.
		Input.Press("Cursor Lock");
		Frames(2);
		Assert.False(Screen.lockCursor);
		Frames(1);
		Assert.True(Screen.lockCursor);
	}

	[Fact]
	public void EndScreenButtonPlaysAgainOpensTheSiteOrLearnsMore()
	{
		EndScreenButton again = MakeButton<EndScreenButton>("playagain");
		Texture2D[] looks = Textures(again, "text", "text2");
		Screen.lockCursor = true;
		Frames(1);
		Assert.False(Screen.lockCursor);
		Hovers(again, "OnMouseEnter", looks[1], looks[0]);
		again.gameObject.SendMessage("OnMouseDown");
		Assert.Equal("roundup", Application.loadedLevelName);

		// With playagain cleared the button opens the site and loads nothing. With webplayer also
		// cleared it loads "learnmore".
		EndScreenButton site = MakeButton<EndScreenButton>("webplayer");
		site.playagain = false;
		site.gameObject.SendMessage("OnMouseDown");
		Assert.Equal("http://www.gamestudio.example", Application.openedURL);
		Assert.Equal("roundup", Application.loadedLevelName);
		site.webplayer = false;
		site.gameObject.SendMessage("OnMouseDown");
		Assert.Equal("learnmore", Application.loadedLevelName);
	}

	[Fact]
	public void QuitButtonQuitsOnClickAndAfterFiveSeconds()
	{
		QuitButton quit = MakeButton<QuitButton>("quit");
		Texture2D[] looks = Textures(quit, "text1", "text2");
		Hovers(quit, "OnMouseEnter", looks[1], looks[0]);
		quit.gameObject.SendMessage("OnMouseDown");
		Assert.True(Application.quitRequested);
		Assert.Equal("QUIT\n", Printed);

		// Host.Reset gives a fresh scene as the constructor does, but Printed keeps the earlier
		// output.
		Host.Reset();
		MakeButton<QuitButton>("quit");
		Frames(1, 0.5f);
		// At exactly 5 s no quit is requested. At 5.5 s it is, and "QUIT" prints again.
		Frames(1, 4.5f);
		Assert.False(Application.quitRequested);
		Frames(1, 0.5f);
		Assert.True(Application.quitRequested);
		Assert.Equal("QUIT\nQUIT\n", Printed);
	}

	[Fact]
	public void LearnMoreOpensTheSite()
	{
		learnmore more = MakeButton<learnmore>("learnmore");
		Texture2D[] looks = Textures(more, "someTexture", "someTexture1");
		// This button uses OnMouseOver and swaps the other way: someTexture on hover, someTexture1
		// after exit.
		Hovers(more, "OnMouseOver", looks[0], looks[1]);
		more.gameObject.SendMessage("OnMouseDown");
		Assert.Equal("http://www.gamestudio.example/", Application.openedURL);
	}

	[Fact]
	public void LoadGameFadesAfterEightSecondsAndLoadsAfterSixteenOrOnClick()
	{
		loadgame loader = Make<loadgame>("loader");
		loader.blackscreen = Make<fadetoblack>("blackscreen").gameObject;
		loader.blackscreen.AddComponent<GUITexture>();
		// No fade at 8 s, fade at 8.5 s. No level at 16 s, "roundup" at 16.5 s.
		Frames(1, 0.5f);
		Frames(1, 7.5f);
		Assert.False(loader.blackscreen.GetComponent<fadetoblack>().fadein);
		Frames(1, 0.5f);
		Assert.True(loader.blackscreen.GetComponent<fadetoblack>().fadein);
		Frames(1, 7.5f);
		Assert.Null(Application.loadedLevelName);
		Frames(1, 0.5f);
		Assert.Equal("roundup", Application.loadedLevelName);

		Host.Reset();
		// A click loads "roundup" at once, without waiting for the timers.
		Make<loadgame>("loader").gameObject.SendMessage("OnMouseDown");
		Assert.Equal("roundup", Application.loadedLevelName);
	}

	[Fact]
	public void GameKeeperStaysThroughALevelLoad()
	{
		gamekeeper keeper = Make<gamekeeper>("gamekeeper");
		GameObject other = new GameObject("other");
		Frames(1);
		// After a frame, the keeper survives the load and is still found by name, while the other
		// object is destroyed.
		Application.LoadLevel("roundup");
		Assert.True(keeper);
		Assert.Same(keeper.gameObject, GameObject.Find("gamekeeper"));
		Assert.False(other);
	}
}
