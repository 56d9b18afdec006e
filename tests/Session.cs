using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays command lines through the player and reads the scene's objects, as the tests need them.</summary>
static class Session
{
	/// <summary>Runs the lines through Player.Do and returns what they printed.</summary>
	public static string Play(string lines)
	{
		var output = new StringWriter();
		var before = Console.Out;
		Console.SetOut(output);
		try
		{
			foreach (var line in lines.Split('\n')) Player.Do(line);
		}
		finally
		{
			Console.SetOut(before);
		}
		return output.ToString();
	}

	public static void Begin(string scene, int soup)
	{
		Globalverial.selectstaic = soup;
		Player.StartAfresh(scene);
	}

	public static Vector3 Position(string name) => GameObject.Find(name).transform.position;

	public static Vector3 Scale(string name) => GameObject.Find(name).transform.localScale;

	public static bool Plays(string name) =>
		GameObject.Find(name).GetComponent<ParticleSystem>()?.isPlaying ?? GameObject.Find(name).GetComponent<AudioSource>().isPlaying;

	public static void At(float x, float y, Vector3 actual)
	{
		Assert.Equal(x, actual.x, 2);
		Assert.Equal(y, actual.y, 2);
	}

	public const string OilStep = "drag oil 0 0.5\nwait 4";
	public const string BowlStep = "drag Scenebowl 0 0.5\nwait 4";
	public const string ToDrink = "wait 5\nclick next_b\nwait 1";
}
