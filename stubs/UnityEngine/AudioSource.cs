// Stand-in for the game engine's AudioSource: keeps whether it plays and what it played; no sound is made.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public bool isPlaying;
		public AudioClip lastClip;

		public void Play()
		{
			isPlaying = true;
		}

		public void PlayOneShot(AudioClip clip)
		{
			lastClip = clip;
		}

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
		{
		}
	}
}
