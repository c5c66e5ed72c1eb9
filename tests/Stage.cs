using UnityEngine;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds small scenes on the stand-in engine and drives its frames and pointer.
/// </summary>
static class Stage
{
	/// <summary>
	/// A fresh world with a camera 300 units before the origin, carrying Camera and the script.
	/// </summary>
	public static T Camera<T>() where T : MonoBehaviour
	{
		Engine.Reset();
		var camera = new GameObject("camera");
		camera.transform.position = new Vector3(0, 0, -300);
		camera.AddComponent<Camera>();
		return camera.AddComponent<T>();
	}

	/// <summary>
	/// An object at the position with a renderer, a box collider of the given size and the component.
	/// </summary>
	public static T Box<T>(Vector3 position, float size = 20) where T : Component
	{
		BoxCollider box = Quad<BoxCollider>(position);
		box.transform.localScale = new Vector3(size, size, 1);
		return box.gameObject.AddComponent<T>();
	}

	/// <summary>
	/// An object at the position with a renderer and the component.
	/// </summary>
	public static T Quad<T>(Vector3 position) where T : Component
	{
		var go = new GameObject(typeof(T).Name);
		go.transform.position = position;
		go.AddComponent<Renderer>();
		return go.AddComponent<T>();
	}

	/// <summary>
	/// A prefab of a text display, as ValueBase's OptionalTextPrefab.
	/// </summary>
	public static GameObject TextPrefab()
	{
		var text = new GameObject("text");
		text.AddComponent<TextMesh>();
		return Engine.MakePrefab(text);
	}

	/// <summary>
	/// Standard output from now on, where the stand-in writes the sounds it plays.
	/// </summary>
	public static System.IO.StringWriter Listen()
	{
		var output = new System.IO.StringWriter();
		System.Console.SetOut(output);
		return output;
	}

	/// <summary>
	/// Presses over a world position for one frame, then lets go for one frame.
	/// </summary>
	public static void Click(Vector3 world)
	{
		Point(world, true);
		Engine.Frame();
		Point(world, false);
		Engine.Frame();
	}

	public static void Run(float seconds)
	{
		for (int i = 0; i < System.Math.Round(seconds / Engine.FrameStep); i++)
		{
			Engine.Frame();
		}
	}

	/// <summary>
	/// Puts the pointer over a world position, pressed or not.
	/// </summary>
	public static void Point(Vector3 world, bool down)
	{
		Vector3 screen = UnityEngine.Camera.main.WorldToScreenPoint(world);
		Engine.SetPointer(new Vector2(screen.x, screen.y), down);
	}
}
