using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A fresh engine with the host's scenes; what the run prints is kept in Out.</summary>
public abstract class Game : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Game()
	{
		PlayerLoop.Reset();
		Scenes.Register();
		Console.SetOut(output);
	}

	public void Dispose() => Console.SetOut(console);

	protected string Out => output.ToString();
	protected static int Count(string text, string part) => text.Split(part).Length - 1;
	protected static bool Drawn(string start) => GUI.Drawn.Any(d => d.StartsWith(start));
	protected static void Frames(int n) => PlayerLoop.Frames(n);
	protected static void Wait(float seconds) => PlayerLoop.Wait(seconds);

	protected static void Click(float x, float y)
	{
		Input.Click(x, y);
		PlayerLoop.Frame();
	}

	protected static void Key(KeyCode key)
	{
		Input.PressKey(key);
		PlayerLoop.Frame();
	}
}
