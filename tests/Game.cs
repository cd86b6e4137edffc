using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test plays from a fresh scene and a temp persistentDataPath, and reads what the player prints.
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

	// Drags each toy N of a row (btoyy, bbtoy) onto rack or shelf slot N, whose middle is (N-4.5, 1.5).
	protected static void ToSlots(string row, params int[] toys)
	{
		foreach (int toy in toys) Play(string.Format(CultureInfo.InvariantCulture, "drag {0}{1} {2} 1.5", row, toy, toy - 4.5f));
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }

	protected static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	public void Dispose()
	{
		Console.SetOut(console);
		Directory.Delete(data, true);
	}
}
