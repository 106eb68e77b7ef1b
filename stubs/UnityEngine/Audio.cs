// Stand-in for UnityEngine.AudioSource and AudioClip: no sound device, so what plays is printed through the log.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;

		public bool loop;

		public bool isPlaying { get; private set; }

		public void Play()
		{
			isPlaying = clip != null;
			if (isPlaying)
				Engine.Log("AudioSource.Play " + clip.name);
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			Engine.Log("AudioSource.PlayOneShot " + clip.name);
		}
	}
}
