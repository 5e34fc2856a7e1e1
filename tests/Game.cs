using System;
using System.IO;
using Host;
using UnityEngine;
using Xunit;

// The engine stand-in is shared static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the example's scenes with the same input lines that the start reads.</summary>
static class Game
{
	public static GameObject Player { get { return GameObject.Find("Player"); } }

	// The level, with the player settled on the ground.
	public static void Level()
	{
		Scenes.Load("level");
		Play("50");
	}

	public static void Play(params string[] lines)
	{
		foreach (string line in lines)
			Scenes.Play(line);
	}

	public static string Output(params string[] lines)
	{
		StringWriter writer = new StringWriter();
		TextWriter console = Console.Out;
		Console.SetOut(writer);
		try
		{
			Play(lines);
		}
		finally
		{
			Console.SetOut(console);
		}
		return writer.ToString();
	}

	public static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	public static void PutPlayerAt(float x)
	{
		Transform player = Player.transform;
		player.position = new Vector3(x, player.position.y, 0);
	}
}
