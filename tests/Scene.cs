// Test helpers: every test starts from an empty scene and reads what the scripts print.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene : IDisposable
{
	private readonly StringWriter printed = new StringWriter();
	private readonly TextWriter console = Console.Out;

	protected Scene()
	{
		Host.Reset();
		Console.SetOut(printed);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	protected string Printed { get { return printed.ToString(); } }

	protected static void Frames(int count, float step = 0.02f)
	{
		for (int i = 0; i < count; i++)
			Host.RunFrame(step);
	}

	/// <summary>A new object in the scene, under parent if given, with a T on it.</summary>
	protected static T Make<T>(string name, GameObject parent = null) where T : Component, new()
	{
		GameObject made = new GameObject(name);
		if (parent != null)
			made.transform.parent = parent.transform;
		return made.AddComponent<T>();
	}

	/// <summary>The player as the level has it: "Player" on a grounded CharacterController, with its tally.</summary>
	protected static coins MakePlayer()
	{
		CharacterController body = Make<CharacterController>("Player");
		body.isGrounded = true;
		coins tally = body.gameObject.AddComponent<coins>();
		tally.coinText = Make<GUIText>("coinText").gameObject;
		return tally;
	}

	protected static AudioClip Clip(float length)
	{
		return new AudioClip { length = length };
	}

	protected static void Near(Vector3 expected, Vector3 actual)
	{
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}

	protected static float Sin(float degrees) { return (float)Math.Sin(degrees * Mathf.Deg2Rad); }
	protected static float Cos(float degrees) { return (float)Math.Cos(degrees * Mathf.Deg2Rad); }
}
