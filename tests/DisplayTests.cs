/*
 * Checks how a value turns into text and a texture cell and how a texture animation steps. Each
 * test resets the engine, sets fields on a fresh object and advances single frames or timed runs.
 * The display is read only after an Engine.Frame call.
 */
using UnityEngine;
using Xunit;

public class DisplayTests
{
	[Fact]
	public void ValueShowsNumberOverrideSymbolsAndUnknownKeepsLockedValueAndPulses()
	{
		Engine.Reset();
		ValueBase value = new GameObject("value").AddComponent<ValueBase>();
		value.OptionalTextPrefab = Stage.TextPrefab();
		value.initialText = "";
		value.ItemValue = 42;
		Engine.Frame();
		Assert.Equal("42", value.ValueDisplay.text);
		// A special code shows as a symbol instead of its number.
		value.ItemValue = (int)SpecialValueCodes.PLUS;
		Engine.Frame();
		Assert.Equal("+", value.ValueDisplay.text);
		// A value with no symbol and no readable number shows as "???".
		value.ItemValue = -100000;
		Engine.Frame();
		Assert.Equal("???", value.ValueDisplay.text);
		value.textOverride = "x!";
		Engine.Frame();
		Assert.Equal("x!", value.ValueDisplay.text);

		// Once LockValue is set, assignments are ignored and the old value stays.
		value.LockValue = true;
		value.ItemValue = 5;
		Assert.Equal(-100000, value.ItemValue);

		value.transform.localScale = new Vector3(2, 2, 2);
		value.Identify();
		int pulses = 0;
		bool enlarged = false;
		for (int frame = 0; frame < 100; frame++)
		{
			Engine.Frame();
			Vector3 scale = value.transform.localScale;
			// Only x and y grow, by a factor of 1.2 (2 becomes 2.4), while z stays at 2. A pulse
			// is counted on each frame where the scale newly becomes enlarged.
			if (!enlarged && scale.x == 2.4f && scale.y == 2.4f && scale.z == 2)
				pulses++;
			enlarged = scale.x == 2.4f;
			Assert.True(scale.x == 2 || scale.x == 2.4f);
		}
		Assert.Equal(3, pulses);
		Assert.Equal(2, value.transform.localScale.x);

		// A second Identify made during a pulse must still end with the scale back at 2.
		value.Identify();
		Engine.Frame();
		Assert.Equal(2.4f, value.transform.localScale.x);
		value.Identify();
		Stage.Run(2);
		Assert.Equal(2, value.transform.localScale.x);
	}

	[Fact]
	public void SkinShowsTheCellOfTheValueAndHidesOtherValues()
	{
		Engine.Reset();
		ValueBase value = Stage.Quad<ValueBase>(new Vector3(0, 0, 0));
		GameObject go = value.gameObject;
		Skinable skin = go.AddComponent<Skinable>();
		skin.SkinSet = new Material();
		skin.defaultRow = 2;
		value.ItemValue = 4;
		Engine.Frame();
		Material material = go.renderer.material;
		Engine.Frame();
		// The stub copies the material only on the first read after an assignment, so getting the
		// same object one frame later shows that the skin did not assign a new material in
		// between.
		Assert.Same(material, go.renderer.material);
		// Expected numbers are for cells 100 wide on a sheet 1024 across: value 4 gives an x
		// offset of three cell widths, and defaultRow 2 gives a y offset of (1024 - 300) / 1024.
		Assert.Equal(100 / 1024f, material.GetTextureScale("_MainTex").x, 5);
		Assert.Equal(3 * 100 / 1024f, material.GetTextureOffset("_MainTex").x, 5);
		Assert.Equal((1024 - 300) / 1024f, material.GetTextureOffset("_MainTex").y, 5);

		value.ItemValue = 0;
		Engine.Frame();
		// A value of 0 hides the renderer.
		Assert.False(go.renderer.enabled);
		// With displayWrappedIllegalValue set, an out-of-range value such as 11 keeps the renderer
		// shown.
		skin.displayWrappedIllegalValue = true;
		go.renderer.enabled = true;
		value.ItemValue = 11;
		Engine.Frame();
		Assert.True(go.renderer.enabled);

		skin.useTrueIndexesAndRows = true;
		value.ItemValue = 15;
		Engine.Frame();
		Assert.Equal(5 * 100 / 1024f, go.renderer.material.GetTextureOffset("_MainTex").x, 5);
		Assert.Equal((1024 - 200) / 1024f, go.renderer.material.GetTextureOffset("_MainTex").y, 5);
	}

	[Fact]
	public void AnimationStepsAndWrapsOrStopsAfterItsRepeatsUntilPlayedAgain()
	{
		Engine.Reset();
		TextureAnimation animation = Stage.Quad<TextureAnimation>(new Vector3(0, 0, 0));
		GameObject go = animation.gameObject;
		animation.frames = 4;
		animation.frameDelay = 0.1f;
		animation.loop = false;
		Stage.Run(1);
		Assert.Equal(0, animation.currentFrame);
		animation.Play();
		Stage.Run(1);
		// Four frames 0.1 s apart and no loop: within a second the animation stops on its last
		// frame, 3, and stays there.
		Assert.Equal(3, animation.currentFrame);
		Stage.Run(1);
		Assert.Equal(3, animation.currentFrame);

		animation.returnToStartOnStop = true;
		animation.Play();
		Stage.Run(0.15f);
		// After 0.15 s the animation has left frame 0. Once it stops, returnToStartOnStop brings
		// it back to 0.
		Assert.NotEqual(0, animation.currentFrame);
		Stage.Run(1);
		Assert.Equal(0, animation.currentFrame);

		animation.loop = true;
		var seen = new System.Text.StringBuilder();
		for (int frame = 0; frame < 60; frame++)
		{
			Engine.Frame();
			if (frame % 6 == 3)
			{
				// The x offset times 1024 / 64 turns into a cell index. The cell is sampled every
				// sixth frame, and "3012301" shows it wrapping from 3 back to 0.
				seen.Append(System.Math.Round(go.renderer.material.GetTextureOffset("_MainTex").x * 1024 / 64));
			}
		}
		Assert.Contains("3012301", seen.ToString());
	}
}
