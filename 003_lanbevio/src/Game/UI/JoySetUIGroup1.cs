/*
 * Shows the joystick panel's buttons for a mode number. Init sets the lock, jump, boom, low and
 * UD22 objects for modes 0 to 4. boom toggles only the boom button, and lockState swaps the lock
 * button's sprites. Any other mode number leaves every object as it was.
 */
using UnityEngine;
using AvoEx;
using PublicSys;
using Game;

namespace Game.UI
{
	public class JoySetUIGroup1 : View,  IBaseJoySetUIGroup {

		public GameObject JumpButton ;
		public GameObject BoomButton ;
		public GameObject Lowbutton ;
		public GameObject UD22 ;
		public GameObject FindButton ;
		public ETCButton LockButton;

		public  Sprite lock1;
		public  Sprite lock2;

		// Use this for initialization
		void Start () {
	
		}
	
		// Update is called once per frame
		void Update () {
		

		
		}


		/// <summary>
		/// True puts lock2 on both the normal and pressed states and false puts lock1, so the
		/// button looks the same while held.
		/// </summary>
		public void lockState(bool bLock)
		{
			if (bLock) {
				LockButton.normalSprite = lock2;
				LockButton.pressedSprite = lock2;
			}else{
				LockButton.normalSprite = lock1;
				LockButton.pressedSprite = lock1;
			}

		}

		/// <summary>
		/// Each branch sets all five objects, so a second Init fully replaces the first layout; for
		/// example, mode 2 shows lock, jump and UD22. Every branch hides the boom button, so
		/// boom(true) must come after Init.
		/// </summary>
		public void Init(int i)
		{
			MyLog.Log ("devtest ------> joYsetUIGroup1 {0} ", i);

		if(i==0)
			{
				LockButton.gameObject.SetActive(false);
				JumpButton.SetActive(false);
				BoomButton.SetActive(false);
				Lowbutton.SetActive(false);
				UD22.SetActive(true);
			}else if (i==1)
			{
				LockButton.gameObject.SetActive(false);
				JumpButton.SetActive(true);
				BoomButton.SetActive(false);
				Lowbutton.SetActive(true);
				UD22.SetActive(true);

			}else if (i==2)  //출격
			{
				LockButton.gameObject.SetActive(true);
				JumpButton.SetActive(true);
				BoomButton.SetActive(false);
				Lowbutton.SetActive(false);
				UD22.SetActive(true);
			}else if (i==3)
			{
				LockButton.gameObject.SetActive(true);
				JumpButton.SetActive(false);
				BoomButton.SetActive(false);
				Lowbutton.SetActive(false);
				UD22.SetActive(true);	
			}else if (i==4)// X
			{
				LockButton.gameObject.SetActive(false);
				JumpButton.SetActive(true);
				BoomButton.SetActive(false);
				Lowbutton.SetActive(true);
				UD22.SetActive(false);	
				
			}
		}


		/// <summary>
		/// Only the boom button changes, so the rest of the layout Init chose stays as it was.
		/// </summary>
		public void boom( bool bboom )
		{
			if (bboom) {
				BoomButton.SetActive (true);
			} else {
				BoomButton.SetActive (false);
			}

		}


 
		public void Low()
		{

		}
		public void Jump()
		{

		}
	}
}
