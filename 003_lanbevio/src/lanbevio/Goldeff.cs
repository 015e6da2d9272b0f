/*
 * Limits the particle system to the given particle count and starts playback.
 */
using UnityEngine;

namespace lanbevio
{
	public class Goldeff : MonoBehaviour {
		public void Setting(int count)
		{
			ParticleSystem particles = GetComponent<ParticleSystem> ();
			particles.maxParticles = count;
			particles.Play ();
		}

	}
}
