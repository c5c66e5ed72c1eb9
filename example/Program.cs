using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Starts the game at Splash on the stand-in engine and plays it by typed commands, one a line:
/// tap NAME, swipe left|right|up|down, wait SECONDS, look, quit.
/// </summary>
public static class Program
{
	static readonly Vector2 middle = new Vector2(Screen.width / 2, Screen.height / 2);

	public static void Main()
	{
		Scenes.Register();
		Application.LoadLevel("Splash");
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			Command(line);
		}
	}

	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
		string argument = words.Length > 1 ? words[1].Trim() : "";
		switch (words.Length > 0 ? words[0] : "")
		{
			case "tap":
				Tap(argument);
				break;
			case "swipe":
				Swipe(argument);
				break;
			case "wait":
				float seconds;
				if (float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
				{
					Wait(seconds);
				}
				else
				{
					Console.WriteLine("wait takes seconds");
				}
				break;
			case "look":
				Look();
				break;
			default:
				Console.WriteLine("commands: tap NAME, swipe left|right|up|down, wait SECONDS, look, quit");
				break;
		}
	}

	// Presses over the named object nearest the middle of the screen for one frame, then lets go.
	static void Tap(string name)
	{
		Vector3 best = new Vector3(0, 0, -1);
		float bestDistance = float.MaxValue;
		foreach (Transform transform in UnityEngine.Object.FindObjectsOfType<Transform>())
		{
			if (transform.name != name)
			{
				continue;
			}
			Vector3 screen = Camera.main.WorldToScreenPoint(transform.position);
			float distance = Math.Abs(screen.x - middle.x) + Math.Abs(screen.y - middle.y);
			if (distance < bestDistance)
			{
				best = screen;
				bestDistance = distance;
			}
		}
		if (best.z < 0)
		{
			Console.WriteLine("nothing named " + name);
			return;
		}
		Engine.SetPointer(new Vector2(best.x, best.y), true);
		Engine.Frame();
		Engine.SetPointer(new Vector2(best.x, best.y), false);
		Wait(0.5f);
	}

	// Presses in the middle of the screen and moves 300 pixels that way over ten frames.
	static void Swipe(string direction)
	{
		int dx = direction == "left" ? -30 : direction == "right" ? 30 : 0;
		int dy = direction == "down" ? -30 : direction == "up" ? 30 : 0;
		if (dx == 0 && dy == 0)
		{
			Console.WriteLine("swipe left, right, up or down");
			return;
		}
		Vector2 pointer = middle;
		for (int step = 0; step <= 10; step++)
		{
			pointer = new Vector2(middle.x + dx * step, middle.y + dy * step);
			Engine.SetPointer(pointer, true);
			Engine.Frame();
		}
		Engine.SetPointer(pointer, false);
		Wait(0.5f);
	}

	static void Wait(float seconds)
	{
		for (float time = 0; time < seconds; time += Engine.FrameStep)
		{
			Engine.Frame();
		}
	}

	// The scene, then each shown text (under its parent's name) and each shown picture.
	static void Look()
	{
		Console.WriteLine(Application.loadedLevelName);
		foreach (Renderer renderer in UnityEngine.Object.FindObjectsOfType<Renderer>())
		{
			if (!renderer.enabled)
			{
				continue;
			}
			TextMesh text = renderer.GetComponent<TextMesh>();
			Texture picture = renderer.sharedMaterial == null ? null : renderer.sharedMaterial.GetTexture("_MainTex");
			if (text != null && !string.IsNullOrWhiteSpace(text.text))
			{
				Transform owner = renderer.transform.parent == null ? renderer.transform : renderer.transform.parent;
				Console.WriteLine(owner.name + ": " + text.text.Trim());
			}
			else if (picture != null)
			{
				Console.WriteLine(renderer.name + ": " + picture.name);
			}
		}
	}
}
