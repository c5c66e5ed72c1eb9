// Stand-in for the Unity engine (not Unity's code): time, input, resources, the application and
// the log. Time is simulated: each frame advances it by one fixed step, so runs are repeatable.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time
		{
			get { return (float)(Engine.frameCount * Engine.FrameStep); }
		}

		public static float deltaTime
		{
			get { return Engine.FrameStep; }
		}

		public static float realtimeSinceStartup
		{
			get { return time; }
		}
	}

	public struct Touch
	{
		public Vector2 position;
	}

	/// <summary>
	/// One pointer, which the host moves: the mouse, or the first touch.
	/// </summary>
	public static class Input
	{
		public static bool GetMouseButton(int button)
		{
			return button == 0 && Engine.pointerDown;
		}

		public static Vector3 mousePosition
		{
			get { return Engine.pointer; }
		}

		public static int touchCount
		{
			get { return Engine.pointerDown ? 1 : 0; }
		}

		public static Touch[] touches
		{
			get { return Engine.pointerDown ? new[] { new Touch { position = Engine.pointer } } : new Touch[0]; }
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android,
		IPhonePlayer
	}

	public static class Application
	{
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.LinuxPlayer; }
		}

		public static string persistentDataPath { get; set; } = Path.Combine(AppContext.BaseDirectory, "PersistentData");

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// At the end of the frame every scene object is destroyed and the named scene is built.
		/// </summary>
		public static void LoadLevel(string name)
		{
			if (!Engine.scenes.ContainsKey(name))
			{
				throw new ArgumentException("No scene named " + name);
			}
			Engine.pendingLevel = name;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class TextAsset : Object
	{
		public TextAsset(string text)
		{
			this.text = text;
		}

		public string text { get; private set; }
	}

	/// <summary>
	/// Loads from the folder Resources beside the running program: path.txt gives a TextAsset,
	/// path.wav an AudioClip, and no such file null.
	/// </summary>
	public static class Resources
	{
		public static Object Load(string path)
		{
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".txt"))
			{
				return new TextAsset(File.ReadAllText(file + ".txt")) { name = Path.GetFileName(path) };
			}
			if (File.Exists(file + ".wav"))
			{
				return new AudioClip(Path.GetFileName(path), WavLength(File.ReadAllBytes(file + ".wav")));
			}
			return null;
		}

		// Seconds of sound: the size of the data chunk over the bytes per second of the fmt chunk.
		static float WavLength(byte[] wav)
		{
			int bytesPerSecond = 0;
			for (int chunk = 12; chunk + 8 <= wav.Length; chunk += 8 + BitConverter.ToInt32(wav, chunk + 4))
			{
				string id = System.Text.Encoding.ASCII.GetString(wav, chunk, 4);
				if (id == "fmt ")
				{
					bytesPerSecond = BitConverter.ToInt32(wav, chunk + 16);
				}
				else if (id == "data")
				{
					return (float)BitConverter.ToInt32(wav, chunk + 4) / bytesPerSecond;
				}
			}
			return 0;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class HideInInspector : Attribute
	{
	}
}
