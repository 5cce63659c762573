/*
 * Checks four small effect scripts: the music toggle and volume keys, the frame-rate counter, the
 * look-at turner and the one-shot emitter. Each is driven only by key presses and frame stepping.
 */
using UnityEngine;
using Xunit;

public class EffectTests : Scene
{
	[Fact]
	public void MusicTogglesOnMAndKeepsTheVolumeInBounds()
	{
		AudioSource music = Make<AudioSource>("music");
		music.gameObject.AddComponent<playmusic>();
		Frames(1);
		Assert.True(music.isPlaying);
		Input.Press("m");
		Frames(1);
		Assert.False(music.isPlaying);
		Input.Press("m");
		Frames(1);
		Assert.True(music.isPlaying);

		// Each key is pressed for one frame, with the volume changing in steps of 0.05. ";" leaves
		// it at 1, "-" gives 0.95, "[-]" gives 0.9 and "[+]" gives 0.95.
		float[] expected = { 1, 0.95f, 0.9f, 0.95f };
		string[] keys = { ";", "-", "[-]", "[+]" };
		for (int i = 0; i < keys.Length; i++)
		{
			Input.Press(keys[i]);
			Frames(1);
			Assert.Equal(expected[i], music.volume, 4);
		}
		// At 0.1, "-" leaves the volume unchanged, so 0.1 acts as the lower bound.
		music.volume = 0.1f;
		Input.Press("-");
		Frames(1);
		Assert.Equal(0.1f, music.volume);
	}

	[Fact]
	public void FrameRateShowsTheMeanEveryInterval()
	{
		FrameRateCounter counter = Make<FrameRateCounter>("fps");
		GUIText text = counter.gameObject.AddComponent<GUIText>();
		// The text is empty at 0.375 s. After the 0.5 s interval it shows the mean of the
		// per-frame rates 4, 8 and 8, which is 20/3, shown as 6.67.
		Frames(1, 0.25f);
		Frames(1, 0.125f);
		Assert.Equal("", text.text);
		Frames(1, 0.125f);
		Assert.Equal("6.67", text.text);

		// Without a GUIText the counter prints a message and disables itself.
		FrameRateCounter alone = Make<FrameRateCounter>("fps alone");
		Frames(1);
		Assert.Equal("FramesPerSecond needs a GUIText component!\n", Printed);
		Assert.False(alone.enabled);
	}

	[Fact]
	public void LookAtFacesItsTargetEveryFrame()
	{
		lookAt looker = Make<lookAt>("looker");
		looker.target = new GameObject("target").transform;
		looker.target.position = new Vector3(1, 0, 1);
		Frames(1);
		Near(new Vector3(Sin(45), 0, Cos(45)), looker.transform.forward);
		looker.target.position = new Vector3(0, 1, 1);
		Frames(1);
		Near(new Vector3(0, Sin(45), Cos(45)), looker.transform.forward);
	}

	[Fact]
	public void EmitterStopsFromTheThirdUpdate()
	{
		ParticleEmitter emitter = Make<ParticleEmitter>("blast");
		emitter.gameObject.AddComponent<emitonce>();
		// Emission is still on after two updates and off from the third.
		Frames(2);
		Assert.True(emitter.emit);
		Frames(1);
		Assert.False(emitter.emit);
	}
}
