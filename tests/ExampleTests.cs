/*
 * Plays the example's scenes end to end. Load resets the engine, registers the scenes and captures
 * standard output, then builds the scene by queuing it and running one frame. Do sends a typed
 * command through Program.Command and returns only the text that command printed. Look and Heard
 * parse that text into shown names and the last letter sound, and the scene tests assert on those.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays the example's scenes through its typed commands, reading what it prints.
/// </summary>
public class ExampleTests
{
	StringWriter output;

	void Load(string scene)
	{
		// Reset must come before Register, and output must be captured before LoadLevel, so that
		// the first frame's printing is kept. LoadLevel only queues the scene, which is built at
		// the end of the following frame.
		Engine.Reset();
		Scenes.Register();
		output = new StringWriter();
		Console.SetOut(output);
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	string Do(string command)
	{
		// Keeping the length before the command lets the result hold only what this command
		// printed.
		int before = output.ToString().Length;
		Program.Command(command);
		return output.ToString().Substring(before);
	}

	// What look shows, by name; the last line of a name wins.
	Dictionary<string, string> Look()
	{
		var shown = new Dictionary<string, string>();
		foreach (string line in Do("look").Split('\n').Where(l => l.Contains(": ")))
		{
			shown[line.Substring(0, line.IndexOf(": "))] = line.Substring(line.IndexOf(": ") + 2).Trim();
		}
		return shown;
	}

	static string Heard(string said)
	{
		// Takes the last "sound" line whose name is one of CharTool.Letters, which skips sounds
		// such as click or success. Last throws when there is no such line.
		return said.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith("sound ") && CharTool.Letters.Contains(l.Substring(6))).Last().Substring(6);
	}

	[Fact]
	public void SplashFadesToTitleAfterTwoSeconds()
	{
		Load("Splash");
		Assert.Contains("sound logo", Do("wait 2"));
		Assert.Contains("scene Title", Do("wait 1.2"));
	}

	[Fact]
	public void TitleOpensInfoAndEachGameAfterItsRing()
	{
		Load("Title");
		Do("wait 1");
		Assert.Contains("scene Info", Do("tap TitleButtonInfo") + Do("wait 1"));
		foreach (string game in new[] { "Alphabe", "TipuDeng", "TipuWene" })
		{
			Load("Title");
			Do("wait 1");
			// The game button plays a click but does not change scene on its own; the change comes
			// within the next two seconds.
			string tapped = Do("tap Button" + game);
			Assert.Contains("sound click", tapped);
			Assert.DoesNotContain("scene", tapped);
			Assert.Contains("scene " + game, Do("wait 2"));
		}
	}

	[Fact]
	public void InfoShowsEachLanguageWrappedScrollsAndGoesBack()
	{
		Load("Info");
		Do("wait 1");
		var languages = new Dictionary<string, string> { { "infoEng", "Welcome" }, { "infoKurdi", "Bi xêr hatî" }, { "infoSv", "Välkommen" } };
		foreach (KeyValuePair<string, string> language in languages)
		{
			Do("tap " + language.Key);
			Dictionary<string, string> shown = Look();
			Assert.False(shown.ContainsKey("menu"));
			TextMesh text = UnityEngine.Object.FindObjectsOfType<TextMesh>().Single();
			Assert.StartsWith(language.Value, text.text);
			Assert.True(text.text.Split('\n').Length > 20);
			// The info text is wrapped to lines of at most 42 characters and runs to more than 20
			// lines.
			Assert.All(text.text.Split('\n'), line => Assert.True(line.Length <= 42, line));

			float top = text.transform.position.y;
			Do("swipe up");
			// Swiping up scrolls the text more than 50 units up, and swiping down brings it back
			// to within 10 of its starting height.
			Assert.True(text.transform.position.y > top + 50);
			Do("swipe down");
			Assert.True(text.transform.position.y < top + 10);

			Do("tap backbutton");
			Assert.Equal("menu", Look()["menu"]);
			Assert.Empty(UnityEngine.Object.FindObjectsOfType<TextMesh>());
		}
		Assert.Contains("scene Title", Do("tap backbutton") + Do("wait 1.5"));
	}

	[Fact]
	public void AlphabeSwipesThroughTheLettersAndPlaysTheirSounds()
	{
		Load("Alphabe");
		Do("wait 1");
		Func<string> middle = () =>
		{
			// The middle pad is pads[1]. Its letter, its picture's texture name and the picture's
			// text are joined for comparison.
			Transform pad = Camera.main.GetComponent<Camera_Alphabe>().pads[1].transform;
			ValueBase picture = pad.FindChild("picture").GetComponent<ValueBase>();
			return pad.FindChild("letter").GetComponent<ValueBase>().ValueDisplay.text + " "
				+ picture.renderer.sharedMaterial.GetTexture("_MainTex").name + " " + picture.ValueDisplay.text;
		};
		Assert.Equal("A a agir", middle());
		Do("swipe left");
		Assert.Equal("B b beq", middle());
		// Two swipes right from B go back past A to Z, so the letters wrap around.
		Do("swipe right");
		Do("swipe right");
		Assert.Equal("Z z zebeş", middle());
		Assert.Contains("sound z", Do("tap letter"));
		Assert.Contains("sound z", Do("tap picture"));
	}

	[Fact]
	public void TipuDengAdvancesOnTheHeardLetterToTheBalloons()
	{
		PlayRound("TipuDeng", new[] { "TL", "TR", "BR", "BL" }, 12, null);
	}

	[Fact]
	public void TipuWeneAdvancesOnTheLetterOfThePictureToTheBalloons()
	{
		PlayRound("TipuWene", new[] { "TOP", "BL", "BR" }, 30, "PIC");
	}

	// Taps a wrong button once, then the right one for every question; the balloons' again
	// button starts the scene anew.
	void PlayRound(string scene, string[] buttons, int questions, string picture)
	{
		Load(scene);
		string heard = Heard(Do("wait 1"));
		for (int question = 0; question < questions; question++)
		{
			Dictionary<string, string> shown = Look();
			if (picture != null)
			{
				Assert.Equal(heard, shown[picture]);
			}
			// The right button is the one showing the heard letter in upper case. Single throws
			// unless exactly one button matches.
			string right = buttons.Single(b => shown[b] == CharTool.GetUnicodeChar(heard).ToUpper());
			if (question == 0)
			{
				string wrong = Do("tap " + buttons.First(b => b != right)) + Do("wait 3");
				// A wrong tap is expected to print a sound line with a digit from 1 to 9, and no
				// success.
				Assert.Matches("sound [1-9]", wrong);
				Assert.DoesNotContain("success", wrong);
			}
			string answered = Do("tap " + right) + Do("wait 3");
			// The last answer leads to the balloons, so no success sound is checked and no new
			// letter is read.
			if (question < questions - 1)
			{
				Assert.Contains("sound success", answered);
				heard = Heard(answered);
			}
		}
		Dictionary<string, string> end = Look();
		Assert.False(end.ContainsKey("ButtonBack"));
		Assert.True(end.ContainsKey("again"));
		Assert.Contains("scene " + scene, Do("tap again") + Do("wait 2"));
	}
}
