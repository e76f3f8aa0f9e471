// Runs the game as example/ does, from a fresh settings file, and keeps what it prints.
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	static StringWriter output = new StringWriter();

	static Game() => Scenes.Register();

	/// <summary>Starts at the first scene, with the settings in the given file or with none.</summary>
	public static void Start(string prefs = null)
	{
		foreach (GameObject g in Engine.Scene())
		{
			UnityEngine.Object.Destroy(g);
		}
		Engine.Frame();
		PlayerPrefs.path = prefs ?? Path.GetTempFileName();
		Console.SetOut(output = new StringWriter());
		Engine.quit = false;
		Engine.LoadLevel("intro_renrinex");
	}

	/// <summary>Starts and goes from the menus into the first world with the first train.</summary>
	public static void ToWorld()
	{
		Start();
		Do("wait 10", "PLAY", "next", "play");
	}

	public static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Command(command);
		}
	}

	public static string Printed => output.ToString();

	public static int Count(string text) => Regex.Matches(Printed, Regex.Escape(text)).Count;

	public static Transform Find(string name) => GameObject.Find(name)?.transform;

	/// <summary>The track pieces and their points on the board, each with its place.</summary>
	public static string[] Track() => Engine.Scene().Where(g => g.name.StartsWith("train_track") || g.name.StartsWith("TrackPoint")).Select(g => g.name + " " + g.transform.position).ToArray();
}
