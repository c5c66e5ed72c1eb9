/*
 * Checks the press states of a clickable box across single frames. Presses made in the first
 * moments after start-up are ignored, while a later press gives a one-frame hit, a held state and
 * a release state.
 */
using UnityEngine;
using Xunit;

public class ClickTests
{
	[Fact]
	public void PressOverBoxHitsOnceHoldsAndReleasesButNotInTheFirstMoments()
	{
		Stage.Camera<MainCameraPick>();
		ClickableValue click = Stage.Box<ClickableValue>(new Vector3(0, 0, 0));
		Vector3 over = click.transform.position;

		// Pressed within the first 0.8 s and held past it: no hit at all.
		Stage.Point(over, true);
		for (int frame = 0; frame < 50; frame++)
		{
			Engine.Frame();
			Assert.False(click.isHit);
		}
		Stage.Point(over, false);
		Engine.Frame();

		// After the release the next press counts: isHit lasts one frame only, while isDown stays
		// true as long as the pointer is held.
		Stage.Point(over, true);
		Engine.Frame();
		Assert.True(click.isHit);
		Assert.True(click.isDown);
		Engine.Frame();
		Assert.False(click.isHit);
		Assert.True(click.isDown);

		Stage.Point(over, false);
		Engine.Frame();
		Assert.True(click.isReleased);
		Assert.False(click.isDown);
	}
}
