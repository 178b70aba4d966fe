// Stand-in for Unity's AudioSource: playing a clip prints its name and adds it to EngineStandIn.soundsPlayed.
using System;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
			Console.WriteLine("Sound: " + clip.name);
			EngineStandIn.soundsPlayed.Add(clip.name);
		}
	}
}
