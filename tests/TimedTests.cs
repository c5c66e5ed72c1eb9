/*
 * Tests a timer pole, a background music manager, two timed-removal components and a disposable
 * object list, each on a freshly reset world. Sounds are counted from what is written to standard
 * output after Stage.Listen, and removal is checked by destroyed objects comparing equal to null.
 * Durations are given in seconds and turned into frames by Stage.Run.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class TimedTests
{
	[Fact]
	public void TimerPoleFillsWithTheTimeUsedTicksAndRunsOutAfterTwiceItsTime()
	{
		Stage.Camera<MainCameraPick>();
		GameObject pole = new GameObject("pole");
		pole.AddComponent<ValueBase>();
		TimerPole timer = pole.AddComponent<TimerPole>();
		timer.time = 2;
		timer.tickSound = new AudioClip("tick", 0.1f);
		Transform blacking = new GameObject("blacking").transform;
		blacking.parent = pole.transform;
		blacking.localScale = new Vector3(1, 10, 1);
		var output = Stage.Listen();
		Engine.Frame();
		// Before the timer starts, one frame sets the blacking child's height from 10 to 0.01.
		Assert.Equal(0.01f, blacking.localScale.y);

		timer.StartTimer();
		Stage.Run(2);
		// After the full 2 seconds the blacking's height is 5 to one decimal place and time is not
		// yet up; it runs out within 4.1 seconds in all.
		Assert.Equal(5, blacking.localScale.y, 1);
		Assert.False(timer.TimesUp);
		Stage.Run(2.1f);
		Assert.True(timer.TimesUp);
		// Three tick sounds are written over those 4.1 seconds.
		Assert.Equal(3, Regex.Matches(output.ToString(), "sound tick").Count);

		timer.RegisterCorrect();
		timer.RegisterCorrect();
		// Two correct answers give an item value of 2.
		Assert.Equal(2, timer.ItemValue);
	}

	[Fact]
	public void MusicComesFromBehindToTheCameraAndTheOlderGoesOnPastItToItsEnd()
	{
		Stage.Camera<MainCameraPick>();
		BackgroundSoundManager manager = new GameObject("music").AddComponent<BackgroundSoundManager>();
		GameObject node = new GameObject("node");
		node.AddComponent<AudioSource>();
		manager.BackgroundAudioNodePrefab = Engine.MakePrefab(node);
		var output = Stage.Listen();
		Engine.Frame();

		manager.AddMusic(new AudioClip("first", 10));
		Assert.Contains("sound first", output.ToString());
		Transform first = GameObject.Find("first").transform;
		// The first clip's node starts 1000 units behind the camera at z -1300 and reaches the
		// camera's z of -300 within 5 seconds.
		Assert.Equal(-1300, first.position.z);
		Stage.Run(5);
		Assert.Equal(-300, first.position.z, 0);

		manager.AddMusic(new AudioClip("second", 10));
		Stage.Run(2);
		// Once a second clip is added, the first node moves past the camera and is destroyed
		// within 5 seconds, while the second settles at the camera.
		Assert.True(first.position.z > -300);
		Stage.Run(3);
		Assert.True(first == null);
		Assert.Equal(-300, GameObject.Find("second").transform.position.z, 0);

		for (int i = 0; i < 12; i++)
		{
			manager.AddMusic(null);
		}
		Engine.Frame();
		// Twelve null clips are added, yet after one frame only 10 audio sources exist.
		Assert.Equal(10, Object.FindObjectsOfType<AudioSource>().Length);
	}

	[Fact]
	public void TimedObjectsGoAfterTheirSecondsAndTheFaderFadesWithItsChildrenFirst()
	{
		Engine.Reset();
		Timed_Death death = new GameObject("death").AddComponent<Timed_Death>();
		death.seconds = 1;
		GameObject fading = new GameObject("fading");
		fading.AddComponent<Renderer>();
		GameObject child = new GameObject("child");
		child.AddComponent<Renderer>();
		child.transform.parent = fading.transform;
		Timed_FadeOutAndDie fader = fading.AddComponent<Timed_FadeOutAndDie>();
		fader.seconds = 1;
		fader.speed = 0.1f;

		// 0.96 seconds is just under the 1 second lifetime, so the timed object still exists and
		// the fader's alpha is still 1.
		Stage.Run(0.96f);
		Assert.True(death != null);
		Assert.Equal(1, fading.renderer.material.color.a);
		Stage.Run(0.1f);
		Assert.True(death == null);
		float alpha = fading.renderer.material.color.a;
		Assert.InRange(alpha, 0.1f, 0.95f);
		// Mid-fade the parent's alpha lies between 0.1 and 0.95, and the child's alpha equals it
		// exactly.
		Assert.Equal(alpha, child.GetComponent<Renderer>().material.color.a);
		Stage.Run(0.3f);
		// Within 0.3 more seconds the fader removes both itself and its child.
		Assert.True(fading == null);
		Assert.True(child == null);
	}

	[Fact]
	public void DisposingTheListDestroysWhatItMadeAndWasGiven()
	{
		Engine.Reset();
		GameObject prefab = Engine.MakePrefab(new GameObject("thing"));
		var list = new DisposableGameObjectList();
		GameObject made = list.InstantiateDisposable(prefab);
		GameObject[] given = { new GameObject("a"), new GameObject("b") };
		list.Add(given);
		GameObject kept = new GameObject("kept");
		// Dispose destroys the copy it instantiated and both objects it was given, but not one it
		// never received; a frame runs before the null checks.
		list.Dispose();
		Engine.Frame();
		Assert.True(made == null && given[0] == null && given[1] == null);
		Assert.True(kept != null);
	}
}
