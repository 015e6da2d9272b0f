using UnityEngine;

namespace lanbevio
{
	/// <summary>
	/// The scene's effect spawner. Eff holds one prefab per type, set in the inspector: 0 the mark of
	/// a missed hit, 1 a hider found, 2 the gold burst and 3 the second burst. The bursts carry
	/// Goldeff and emit count particles.
	/// </summary>
	public class EffManager : MonoBehaviour
	{
		public static EffManager EM;

		public GameObject[] Eff;

		void Awake()
		{
			EM = this;
		}

		public void EffLoad(int type, int count, Vector3 pos)
		{
			GameObject g = Instantiate(Eff[type], pos, Quaternion.identity);
			if (type >= 2)
			{
				g.GetComponent<Goldeff>().Setting(count);
			}
		}
	}
}
