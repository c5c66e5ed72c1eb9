// Stand-in for the Unity engine (not Unity's code): sound. Playing a clip writes one line
// "sound NAME" to standard output, the stand-in's loudspeaker.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name, float length)
		{
			this.name = name;
			this.length = length;
		}

		/// <summary>
		/// In seconds.
		/// </summary>
		public float length { get; private set; }
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool playOnAwake = true;
		public bool loop;

		public void Play()
		{
			PlayClipAtPoint(clip, transform.position);
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			if (clip != null)
			{
				Console.WriteLine("sound " + clip.name);
			}
		}
	}
}
