using UnityEngine;
using System.Collections;
namespace lanbevio{
	public class Object_UIGold : MonoBehaviour {
		public UILabel UL;
		private int gold;
		private bool gets;
		private float time = 0.5f;
		private bool goldgo;
		public AudioSource AS;

		/// <summary>
		/// Waits a further 0.5 seconds, then moves the label to the local origin once and subtracts
		/// one gold per fixed step until zero.
		/// </summary>
		IEnumerator Startthread(){
			while(gets){
				if(time>0){
					time -= Time.fixedDeltaTime;
				}else{
					if(!goldgo){
						transform.localPosition = new Vector3(0,0,0);
						goldgo = true;
					}
					gold--;
					UL.text = gold.ToString();
				}

				if(gold<=0){
					AS.Stop();
					gets = false;
				}
				yield return new WaitForFixedUpdate();
			}

		}
		/// <summary>
		/// Replaces the animated value with the manager's gold total and destroys this object, even
		/// if the count has not reached zero.
		/// </summary>
		void des(){
			UL.text = GameManager.GM.getGold().ToString();
			Destroy (gameObject);
		}
		public void Setting(int g){
			gold = g;
			UL.text = gold.ToString();
			// The counter shows the full amount for half a second before counting starts.
			Invoke("StartGOLD",0.5f);
		}

		void StartGOLD(){
			gets = true;
			// Counter runs at most 6 seconds before des fires; 40 gold gives 40/20+1 = 3 seconds,
			// 200 gold is capped at 6.
			float timer = gold/20f+1f;
			if(timer>6f){
				timer = 6f;
			}
			Invoke ("des", timer);
			AS.loop = true;
			AS.Play();
			StartCoroutine ("Startthread");
		}
		
	}
}
