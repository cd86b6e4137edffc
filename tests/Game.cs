using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the game as the player does, through its level table: each test starts from a fresh scene
// and a temp persistentDataPath, and reads what the player prints.
public abstract class Game : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter printed = new StringWriter();
	protected readonly string data = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

	protected Game()
	{
		Console.SetOut(printed);
		Player.Open(data);
	}

	protected string Printed { get { return printed.ToString(); } }

	protected static void Play(params string[] moves)
	{
		foreach (string move in moves) Player.Do(move);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(data, true);
	}
}
