// Stand-in for Unity's AudioClip: a sound's name, with no sound.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}
}
