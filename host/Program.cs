// The start: plays the Unity player's part. Registers the scenes, loads scene 0 and runs the player loop on
// input lines from standard input (see README).
using System;
using System.Globalization;
using UnityEngine;

Scenes.Register();
PlayerLoop.Load(0);
string line;
// Runs until input ends or PlayerLoop.quit is set.
while (!PlayerLoop.quit && (line = Console.ReadLine()) != null)
{
	string[] w = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
	// Blank lines and lines whose first word starts with # are skipped.
	if (w.Length == 0 || w[0].StartsWith("#")) continue;
	// Invariant culture parses 0.5 alike on every locale.
	float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
	KeyCode Key() => Enum.Parse<KeyCode>(w[1], true);
	try
	{
		switch (w[0])
		{
			case "frames": PlayerLoop.Frames(int.Parse(w[1])); break;
			case "wait": PlayerLoop.Wait(F(1)); break;
			// click, key and touch run one frame after the input, while mouse, down, up, hold,
			// release and axis only set state for a later frames or wait.
			case "click": Input.Click(F(1), F(2)); PlayerLoop.Frame(); break;
			case "mouse": Input.MoveMouse(F(1), F(2)); break;
			case "down": Input.MouseButton(true); break;
			case "up": Input.MouseButton(false); break;
			case "key": Input.PressKey(Key()); PlayerLoop.Frame(); break;
			case "hold": Input.HoldKey(Key(), true); break;
			case "release": Input.HoldKey(Key(), false); break;
			case "axis": Input.SetAxis(w[1], F(2)); break;
			case "touch": Input.AddTouch(int.Parse(w[1]), Enum.Parse<TouchPhase>(w[2], true), F(3), F(4)); PlayerLoop.Frame(); break;
			case "show": foreach (string drawn in GUI.Drawn) Console.WriteLine("  " + drawn); break;
			default: Console.WriteLine("? unknown command: " + line); break;
		}
	}
	catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentException)
	{
		// A missing word, a bad number or an unknown key or phase name prints this, and the loop
		// goes on.
		Console.WriteLine("? " + e.Message + ": " + line);
	}
}
