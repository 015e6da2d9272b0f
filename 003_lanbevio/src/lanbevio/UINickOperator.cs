/*
 * Copies the game manager's nickname into the label each time the object is enabled.
 */
using UnityEngine;
using Game;

namespace lanbevio{
	public	  class UINickOperator : MonoBehaviour {

		public UILabel MainPlayerNameLabel;

	

		void Start () {
		}

		void OnEnable (){
			MyLog.Log ("devtest -----UINickOperator enable{0} ", GameManager.GM.NickName);

			MainPlayerNameLabel.text = GameManager.GM.NickName; 
		}

		void Update () { 
		}


	



		public void getColor()
		{
		}



	}
}
