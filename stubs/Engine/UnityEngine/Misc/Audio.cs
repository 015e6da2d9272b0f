// Stand-in for Unity's AudioSource, AudioClip and AudioListener (plain: no sound is made, the state is kept).
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		bool m_Playing;

		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;

		// Nothing plays out, so a started source stays playing until Stop.
		public bool isPlaying { get { return m_Playing; } }

		public void Play() { m_Playing = true; }
		public void Stop() { m_Playing = false; }

		// A one-shot does not take over the source's clip.
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public sealed class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
	}
}
