using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The stand-in engine keeps one state per process, as a game does: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test from a freshly loaded scene of the example and runs its frames.</summary>
static class Play
{
	public static GameObject Load(string scene)
	{
		foreach (GameObject go in Engine.Objects.ToList())
			Object.Destroy(go);
		AudioManager.instance = null;
		Time.timeScale = 1f;
		Engine.BuildScene = Scenes.Build;
		Engine.Load(scene);
		return Program.Player();
	}

	public static float X => Program.Player().transform.position.x;

	public static GameObject Find(string name)
	{
		return Engine.Objects.First(go => go.name == name);
	}

	public static void Frames(int count)
	{
		Program.Do("frames", count.ToString());
	}

	public static void Until(Func<bool> reached)
	{
		for (int frame = 0; !reached(); frame++)
		{
			Assert.True(frame < 2000, "not reached in 2000 frames");
			Engine.Frame();
		}
	}

	/// <summary>Until the player's position reaches it, and one frame on, in which the scripts see it.</summary>
	public static void Past(Func<bool> reached)
	{
		Until(reached);
		Engine.Frame();
	}

	/// <summary>What the engine and the scripts write while the action runs.</summary>
	public static string Written(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter written = new StringWriter();
		Console.SetOut(written);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return written.ToString();
	}

	public static AudioSource Sound(string name)
	{
		return Array.Find(AudioManager.instance.sounds, sound => sound.name == name).source;
	}

	public static bool Shown(GameObject obstacle)
	{
		return obstacle.GetComponent<SpriteRenderer>().enabled;
	}
}
