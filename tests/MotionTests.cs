/*
 * Runs each moving component from rest for a set time and checks the angle, position, texture
 * offset or alpha it reaches. The stub's fixed frame step makes these values the same on every
 * run.
 */
using UnityEngine;
using Xunit;

public class MotionTests
{
	[Fact]
	public void MoversTurnCircleMapAndRiseAsTheirRatesSay()
	{
		Engine.Reset();
		Stage.Quad<Rotate>(new Vector3(0, 0, 0)).speed = 2;
		Stage.Quad<YRotate360>(new Vector3(0, 0, 0)).DegreesPerSecond = 90;
		MoveinCircle circle = Stage.Quad<MoveinCircle>(new Vector3(5, 5, 0));
		circle.rad = 10;
		circle.timeModifier = 0.25f;
		sphericalrefmap map = Stage.Quad<sphericalrefmap>(new Vector3(80, -60, 0));
		Bounce bounce = Stage.Quad<Bounce>(new Vector3(0, 0, 0));

		Stage.Run(1);
		// With speed 2, one second of turning is expected to reach 90 degrees about z.
		Assert.Equal(90, Object.FindObjectsOfType<Rotate>()[0].transform.eulerAngles.z, 2);
		Assert.Equal(90, Object.FindObjectsOfType<YRotate360>()[0].transform.eulerAngles.y, 2);
		// Radius 10 and time modifier 0.25 are expected to put the circler at (15, 5) after one
		// second, starting from (5, 5).
		Assert.Equal(15, circle.transform.position.x, 3);
		Assert.Equal(5, circle.transform.position.y, 3);
		// From position (80, -60), one second of mapping is expected to give texture offsets of
		// -0.1 and 0.1.
		Assert.Equal(-0.1f, map.renderer.material.GetTextureOffset("_MainTex").x, 5);
		Assert.Equal(0.1f, map.renderer.material.GetTextureOffset("_MainTex").y, 5);
		Assert.True(bounce.transform.position.y > 1);
	}

	[Fact]
	public void FloatersSwayFadeBetweenTheirLimitsAndWiggle()
	{
		Engine.Reset();
		Finger_Float finger = Stage.Quad<Finger_Float>(new Vector3(0, 0, 0));
		Ghost_Float ghost = Stage.Quad<Ghost_Float>(new Vector3(0, 0, 0));
		ghost.minAlpha = 0.3f;
		ghost.maxAlpha = 0.6f;
		ghost.fadespeed = 0.05f;
		ZRotateWiggle wiggle = Stage.Quad<ZRotateWiggle>(new Vector3(0, 0, 0));
		float lowest = 1, highest = 0, fingerLeft = 0, fingerRight = 0, lastZ = 0;
		for (int frame = 0; frame < 150; frame++)
		{
			Engine.Frame();
			float alpha = ghost.renderer.material.color.a;
			lowest = System.Math.Min(lowest, alpha);
			highest = System.Math.Max(highest, alpha);
			fingerLeft = System.Math.Min(fingerLeft, finger.transform.position.x);
			fingerRight = System.Math.Max(fingerRight, finger.transform.position.x);
			float z = wiggle.transform.eulerAngles.z;
			// Wraps the change in z into the range -180 to 180, so a step across 0 counts as
			// small: 359.95 after 0.05 gives (359.9 + 540) % 360 - 180 = -0.1, which is within the
			// 0.1-degree limit per frame.
			Assert.True(Mathf.Abs((z - lastZ + 540) % 360 - 180) <= 0.1001f);
			lastZ = z;
		}
		Assert.Equal(0.3f, lowest, 5);
		Assert.Equal(0.6f, highest, 5);
		// The finger sways along x by more than 1 and less than 30 units, and never leaves y = 0.
		Assert.True(fingerRight - fingerLeft > 1 && fingerRight - fingerLeft < 30);
		Assert.Equal(0, finger.transform.position.y);
		Assert.NotEqual(0, lastZ);
	}
}
