/*
 * Applies the same button layout per mode as the other joystick groups. Init first picks one of
 * two move touch areas and one of two rotate touch areas from the saved "Joy" PlayerPrefs value.
 * The touch choice does not depend on the mode number.
 */
using UnityEngine;
using AvoEx;
using PublicSys;
using Game;

namespace Game.UI
{
	public class JoySetUIGroup2 : View,  IBaseJoySetUIGroup {
		
		public GameObject JumpButton ;
		public GameObject BoomButton ;
		public GameObject Lowbutton ;
		public GameObject UD22 ;
		public GameObject FindButton ;

		public ETCButton LockButton;

		public GameObject MoveTouch1 ;
		public GameObject MoveTouch2 ;
		public GameObject RoteTouch1 ;
		public GameObject RoteTouch2 ;


		public  Sprite lock1;
		public  Sprite lock2;

		// Use this for initialization
		void Start () {
			
		}
		
		// Update is called once per frame
		void Update () {
			
			
			
		}


		
		/// <summary>
		/// True shows lock2 and false shows lock1, on both the normal and pressed states.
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


		public void Init(int i)
		{
			MyLog.Log ("devtest JoySetUIGroup2 i {0} ", i);
			// With nothing saved, the default 2 gives the first move and first rotate areas. 3
			// moves only rotation to the second area, and 4 moves both. Any other value leaves all
			// four touch objects as they were.
			int nType =  PlayerPrefs.GetInt("Joy",2);
			

			MyLog.Log ("devtest JoySetUIGroup2 nType  {0} ", nType);

			if( nType  == 2)
			{

				RoteTouch1.SetActive( true );
				RoteTouch2.SetActive( false );
				
				MoveTouch1.SetActive( true );
				MoveTouch2.SetActive( false );

			}else  if( nType  == 3)
				{
				
				RoteTouch1.SetActive( false );
				RoteTouch2.SetActive( true );
				
				MoveTouch1.SetActive( true );
				MoveTouch2.SetActive( false );

			
			}else  if( nType  == 4)
			{
				
				RoteTouch1.SetActive( false );
				RoteTouch2.SetActive( true );
				
				MoveTouch1.SetActive( false );
				MoveTouch2.SetActive( true );

			}

			// Each mode branch sets all five button objects, so Init fully replaces an earlier
			// layout. A mode outside 0 to 4 changes only the touch areas above.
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
		/// Toggles only the boom button, which every Init branch hides; call it after Init to show
		/// the button.
		/// </summary>
		public void boom( bool bboom)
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
