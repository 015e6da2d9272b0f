/*
 * Shows the joystick panel's buttons for a mode number. Init sets the lock, jump, boom, low and
 * UD22 objects for modes 0 to 4. boom toggles the boom button alone, and lockState swaps the lock
 * sprites.
 */
using UnityEngine;
using AvoEx;
using PublicSys;
using Game;

namespace Game.UI
{
	public class JoySetUIGroup3 : View,  IBaseJoySetUIGroup {
		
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
		/// True puts lock2 on the normal and pressed states and false puts lock1, so holding the
		/// button keeps the same image.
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
		/// Each branch sets all five objects, so a later call fully replaces the layout. Boom is
		/// always hidden here, and any other mode number changes nothing.
		/// </summary>
		public void Init(int i)
		{
			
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
		/// Changes only the boom button, leaving Init's layout in place.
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
