// The engine's part for the game: builds the scenes (Scenes.cs), runs the frames at a fixed rate
// and drives them from typed commands, printing the screen after each.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>The time that each command lets pass.</summary>
	const float commandTime = 0.5f;

	public static void Main()
	{
		Scenes.Register();
		Engine.LoadLevel("intro_renrinex");
		Command("wait 0");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && line != "EXIT")
		{
			Command(line);
		}
	}

	/// <summary>A button's number or text clicks it; wait N, drag DX DY, pinch D, mouse DX DY and objects drive the rest.</summary>
	public static void Command(string line)
	{
		string[] word = line.Split(' ');
		float value(int i) => float.Parse(word[i]);
		switch (word[0])
		{
			case "wait":
				Engine.Run(value(1));
				break;
			case "drag":
				Input.touches.Add(new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(value(1), value(2)) });
				break;
			case "pinch":
				// Two fingers touch, then move apart (or together) one pixel a frame.
				for (int i = 0; i <= Math.Abs(value(1)); i++)
				{
					float half = 100 + i * Math.Sign(value(1)) / 2f;
					TouchPhase phase = i == 0 ? TouchPhase.Began : TouchPhase.Moved;
					Input.touches.Add(new Touch { phase = phase, position = new Vector2(400 - half, 240) });
					Input.touches.Add(new Touch { phase = phase, position = new Vector2(400 + half, 240) });
					Engine.Frame();
				}
				break;
			case "mouse":
				Input.axes["Mouse X"] = value(1);
				Input.axes["Mouse Y"] = value(2);
				break;
			case "objects":
				foreach (GameObject g in Engine.Scene())
				{
					Console.WriteLine(g.name + " " + g.transform.position);
				}
				break;
			default:
				GUI.click = line;
				break;
		}
		Engine.Run(commandTime);
		if (!Engine.quit)
		{
			Console.WriteLine(Show());
		}
	}

	/// <summary>The scene's name, the GUITextures and GUITexts that are on, the buttons numbered in draw order, and the labels.</summary>
	public static string Show()
	{
		var shown = Engine.Scene().Where(g => g.GetComponent<GUITexture>()?.enabled == true || g.GetComponent<GUIText>()?.enabled == true);
		return "== " + Application.loadedLevelName + "\non: " + string.Join(", ", shown.Select(g => g.name))
			+ string.Concat(GUI.buttons.Select((b, i) => $"\n{i + 1}. {b}"))
			+ string.Concat(GUI.labels.Select(l => "\nlabel: " + l));
	}
}
