/*
 * Shows a gold amount on a label and counts it down with a looping sound. Setting displays the
 * amount and starts counting after 0.5 s. StartGOLD schedules des, which shows GameManager's gold
 * and destroys the object, after amount/20 + 1 seconds, capped at 6: 40 gives 3 s, and 200 gives
 * 11, which is capped to 6.
 */
using UnityEngine;
using System.Collections;
namespace lanbevio{
	public class Object_UIGold : MonoBehaviour {
		public UILabel UL;
		private int gold;
		private bool counting;
		private float time = 0.5f;
		private bool moved;
		public AudioSource AS;

		/// <summary>
		/// Waits a further 0.5 s, moves to the origin once, then subtracts 1 per fixed step until
		/// the amount reaches 0 and stops the sound.
		/// </summary>
		IEnumerator Startthread(){
			while(counting){
				if(time>0){
					time -= Time.fixedDeltaTime;
				}else{
					if(!moved){
						transform.localPosition = new Vector3(0,0,0);
						moved = true;
					}
					gold--;
					UL.text = gold.ToString();
				}

				if(gold<=0){
					AS.Stop();
					counting = false;
				}
				yield return new WaitForFixedUpdate();
			}

		}
		void des(){
			UL.text = GameManager.GM.getGold().ToString();
			Destroy (gameObject);
		}
		public void Setting(int amount){
			gold = amount;
			UL.text = gold.ToString();
			Invoke("StartGOLD",0.5f);
		}

		void StartGOLD(){
			counting = true;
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
