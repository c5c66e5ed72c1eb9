/*
 * Tests a dialogue box by building it with a text child, a plain prefab with a renderer and a
 * material, then driving frames and clicks through the Stage helpers. A recording listener turns
 * each callback into a word, so one assertion can check both which callbacks fired and in what
 * order. Buttons are found by position in the list of clickable pieces once the one named "middle"
 * is left out.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class TextBoxTests
{
	/// <summary>
	/// Appends one word per callback in call order, so a test compares the whole sequence with one
	/// equality check.
	/// </summary>
	class Listener : DynamicTextboxListenerInterface
	{
		public readonly List<string> calls = new List<string>();

		public void OnMessageHit()
		{
			calls.Add("message");
		}

		public void OnOkHit()
		{
			calls.Add("ok");
		}

		public void OnCancelHit()
		{
			calls.Add("cancel");
		}
	}

	/// <summary>
	/// Sets every field the box needs before returning, including a text child scaled 10 by 10
	/// under the box and a prefab made from a plain object with a renderer; the listener is
	/// attached last.
	/// </summary>
	static DynamicTextBox Box(DynamicTextBox.DialogueOptions option, Listener listener)
	{
		GameObject go = new GameObject("box");
		GameObject text = new GameObject("text");
		text.AddComponent<TextMesh>();
		text.transform.parent = go.transform;
		text.transform.localScale = new Vector3(10, 10, 1);
		DynamicTextBox box = go.AddComponent<DynamicTextBox>();
		box.dialogueOption = option;
		box.Plain_1x1x1_Prefab = new GameObject("plain");
		box.Plain_1x1x1_Prefab.AddComponent<Renderer>();
		Engine.MakePrefab(box.Plain_1x1x1_Prefab);
		box.anyAlphaTextureToCopyShader = new Material();
		box.maxCharsOnLine = 10;
		box.Text = "one two three four five six seven";
		box.Listener = listener;
		return box;
	}

	/// <summary>
	/// Index 0 and 1 follow the order FindObjectsOfType returns, after dropping the piece named
	/// "middle"; the first test expects index 0 to report ok and index 1 cancel.
	/// </summary>
	static Transform Button(int index)
	{
		return Object.FindObjectsOfType<ClickableValue>().Where(c => c.name != "middle").ElementAt(index).transform;
	}

	[Fact]
	public void BoxShowsAfterItsDelayWrapsItsTextAndReportsOkAndCancel()
	{
		Stage.Camera<MainCameraPick>();
		var listener = new Listener();
		DynamicTextBox box = Box(DynamicTextBox.DialogueOptions.YESNO, listener);
		box.Text = "Sure?";
		box.displayDelay = 0.5f;
		box.displaySound = new AudioClip("show", 0.1f);
		var output = Stage.Listen();
		// 0.4 seconds is still before the 0.5 second delay, so the middle piece is hidden and no
		// sound is written; 0.2 more seconds passes it.
		Stage.Run(0.4f);
		Transform middle = GameObject.Find("middle").transform;
		Assert.False(middle.renderer.enabled);
		Assert.DoesNotContain("show", output.ToString());
		Stage.Run(0.2f);
		Assert.True(middle.renderer.enabled);
		Assert.Contains("sound show", output.ToString());
		Assert.Equal("Sure? ", Object.FindObjectsOfType<TextMesh>().Single().text);
		box.maxCharsOnLine = 10;
		box.Text = "one two three four five six seven";
		// Each word in the shown text keeps a trailing space, and here a line break follows every
		// third word.
		Assert.Equal("one two three \nfour five six \nseven ", Object.FindObjectsOfType<TextMesh>().Single().text);

		Stage.Run(0.5f);
		Stage.Click(Button(0).position);
		Stage.Click(Button(1).position);
		Engine.Frame();
		Assert.Equal(new[] { "ok", "cancel" }, listener.calls);
	}

	[Fact]
	public void SelfClosingBoxReportsAClickOnItAndIsGoneWithAllItsPieces()
	{
		Stage.Camera<MainCameraPick>();
		var listener = new Listener();
		DynamicTextBox box = Box(DynamicTextBox.DialogueOptions.BOXCLICK, listener);
		box.selfClosing = true;
		Stage.Run(1);
		Stage.Click(GameObject.Find("middle").transform.position);
		Assert.Equal(new[] { "message" }, listener.calls);
		// A destroyed component compares equal to null under Unity's equality, which is how the
		// box is shown to be gone.
		Assert.True(box == null);
		// No renderer remains, so the pieces made from the plain prefab went with the box.
		Assert.Empty(Object.FindObjectsOfType<Renderer>());
	}
}
