using UnityEngine;

namespace lanbevio
{
	public class Goldeff : MonoBehaviour {
		public void Setting(int count)
		{
			ParticleSystem pa = GetComponent<ParticleSystem> ();
			// count sets the particle limit before playback starts.
			pa.maxParticles = count;
			pa.Play ();
		}

	}
}
