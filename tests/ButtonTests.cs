/*
 * Drives three clickable components through whole simulated frames and checks what they show
 * afterwards. Each test first sets up a camera with MainCameraPick, so pointer positions resolve
 * to objects. It then places its component as a box at the origin and runs the stage once to let
 * it start. Only then does it press or release the pointer over the object with Stage.Point,
 * Stage.Click or Engine.SetPointer. The assertions follow how many Engine.Frame calls have passed,
 * because each change is expected to show only on a particular frame.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ButtonTests
{
	[Fact]
	public void BooleanButtonFlipsOnClickShowsItFromTheNextFrameAndNotWhileDisabled()
	{
		// The camera must exist before the box is made, since clicks are resolved through the main
		// camera's pick.
		Stage.Camera<MainCameraPick>();
		ClickableBooleanValue button = Stage.Box<ClickableBooleanValue>(new Vector3(0, 0, 0));
		button.OptionalTextPrefab = Stage.TextPrefab();
		button.onMaterial = new Material { color = new Color(0, 1, 0, 1) };
		button.offMaterial = new Material { color = new Color(1, 0, 0, 1) };
		button.OnText = "on";
		button.OffText = "off";
		// One second of frames lets the button start up and set its text to the off state before
		// anything is pressed.
		Stage.Run(1);
		Assert.Equal("off", button.ValueDisplay.text);

		Stage.Point(button.transform.position, true);
		Engine.Frame();
		Assert.True(button.IsOn);
		// On the frame of the click the value has already flipped, but the renderer still carries
		// the off material, whose red is 1.
		Assert.Equal(1, button.renderer.material.color.r);
		Engine.Frame();
		// One frame later the on material, whose green is 1, has been applied.
		Assert.Equal(1, button.renderer.material.color.g);
		// The text display is drawn before the text is chosen, so it follows a frame later.
		Engine.Frame();
		Assert.Equal("on", button.ValueDisplay.text);

		// The pointer is released first so that the later click is a new press rather than a
		// continued hold.
		Stage.Point(button.transform.position, false);
		Engine.Frame();
		// While Disabled is set the click must leave IsOn unchanged, so it stays true.
		button.Disabled = true;
		Stage.Click(button.transform.position);
		Assert.True(button.IsOn);
	}

	[Fact]
	public void RingButtonAnswersAStillTapAfterAFifthOfASecondAndNotASwipe()
	{
		Stage.Camera<MainCameraPick>();
		ClickableRingFeedBack button = Stage.Box<ClickableRingFeedBack>(new Vector3(0, 0, 0));
		button.particlePrefab = Engine.MakePrefab(new GameObject("ring"));
		button.particlePrefab.AddComponent<Renderer>();
		button.actionSound = new AudioClip("ding", 0.1f);
		var output = Stage.Listen();
		Stage.Run(1);

		Stage.Point(button.transform.position, true);
		Engine.Frame();
		float hitTime = Time.time;
		Stage.Point(button.transform.position, false);
		// The one-second cap stops the loop when no hit ever arrives, so a missing hit fails the
		// range check below instead of hanging the test.
		while (!button.isHitNoSwipe && Time.time < hitTime + 1)
		{
			Engine.Frame();
		}
		// The hit is expected a fifth of a second after the tap, with up to one frame of lag
		// allowed on top of that.
		Assert.InRange(Time.time - hitTime, 0.2f, 0.201f + Engine.FrameStep);
		Assert.Contains("sound ding", output.ToString());
		// The ring is made from the particle prefab and hung under the button by its name, "ring".
		Transform ring = button.transform.FindChild("ring");
		Assert.NotNull(ring);
		Engine.Frame();
		// isHitNoSwipe is true for a single frame only.
		Assert.False(button.isHitNoSwipe);
		Stage.Run(0.2f);
		// The stub's bounds for a plain renderer are the absolute lossy scale, so a width above 5
		// means the ring has grown in scale.
		Assert.True(ring.renderer.bounds.size.x > 5);
		Stage.Run(1);
		Assert.True(ring == null);

		// The captured output is cleared so that the check for "ding" at the end sees only the
		// swipe.
		output.GetStringBuilder().Clear();
		Stage.Point(button.transform.position, true);
		for (int frame = 0; frame < 5; frame++)
		{
			// The pointer moves 20 pixels right each frame, from the screen centre out to 80
			// pixels, which makes a swipe rather than a still tap.
			Engine.SetPointer(new Vector2(Screen.width / 2 + 20 * frame, Screen.height / 2), true);
			Engine.Frame();
		}
		Engine.SetPointer(new Vector2(0, 0), false);
		// For 30 frames after the release, a swipe must never count as a still tap.
		for (int frame = 0; frame < 30; frame++)
		{
			Engine.Frame();
			Assert.False(button.isHitNoSwipe);
		}
		Assert.DoesNotContain("ding", output.ToString());
	}

	[Fact]
	public void PanelOpensShowingItsChildrenClosesHidingThemAndClosesFromItsMapscreen()
	{
		Stage.Camera<MainCameraPick>();
		OpenClose panel = Stage.Box<OpenClose>(new Vector3(0, 0, 0));
		panel.openPosition = new Vector3(100, 0, 0);
		panel.closedPosition = new Vector3(-100, 0, 0);
		GameObject mapscreen = new GameObject("mapscreen");
		mapscreen.AddComponent<Renderer>();
		mapscreen.AddComponent<BoxCollider>();
		ClickableValue map = mapscreen.AddComponent<ClickableValue>();
		mapscreen.transform.parent = panel.transform;
		mapscreen.transform.position = new Vector3(0, 60, 0);
		mapscreen.transform.localScale = new Vector3(1, 1, 1);
		Stage.Run(1);

		Stage.Click(panel.transform.position);
		Stage.Run(2);
		Assert.True(panel.transform.position.x > 95);
		Assert.True(mapscreen.GetComponent<Renderer>().enabled);

		Stage.Click(panel.transform.position);
		Stage.Run(3);
		Assert.True(panel.transform.position.x < -99);
		Assert.False(mapscreen.GetComponent<Renderer>().enabled);
		Assert.False(mapscreen.GetComponent<BoxCollider>().enabled);

		Stage.Click(panel.transform.position);
		Stage.Run(2);
		Assert.True(mapscreen.GetComponent<Renderer>().enabled);
		Stage.Click(map.transform.position);
		Assert.False(panel.opening);
		Stage.Run(3);
		Assert.True(panel.transform.position.x < -99);
	}
}
