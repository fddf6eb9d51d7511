// Stand-in for the Unity engine's audio and the sound device: it writes to the console what it plays or stops.
using System;

namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Object
	{
		public AudioClip clip;

		//Play
		public virtual void  Play ()
		{
			// Only prints; no audio is played.
			Console.WriteLine("Play " + clip.name);
		}

		//Stop
		public virtual void  Stop ()
		{
			Console.WriteLine("Stop " + clip.name);
		}

		//PlayOneShot
		public virtual void  PlayOneShot (AudioClip oneShot)
		{
			Console.WriteLine("PlayOneShot " + oneShot.name);
		}
	}
}
