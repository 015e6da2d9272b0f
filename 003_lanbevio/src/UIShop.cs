/*
 * Drives a shop screen with two parts: a skin viewer and an item list per map. The viewer steps
 * through the player's skin slots, spawns the matching model under UISkin and asks the server to
 * equip the shown slot. The item list fills a grid with ItemLabel rows and shows an owned/total
 * count. Start shows the equipped slot, the price of the next slot and map 1's items. CurrntSlot
 * is the index into the skins list, shared by the viewer methods and the equip reply. Server
 * replies arrive through IAsyncCall OnResult callbacks.
 */
using UnityEngine;
using System;
using Game;
using lanbevio;
using Game.Messages;
using System.Collections.Generic;


public class UIShop : MonoBehaviour {

	public ItemTrigger IT;
    public UIScrollView US;
    public Transform UISkin;
	public Animator ani;
    public UIGrid UIItem;
    public UILabel CharLabel;
	public UILabel CharSkinNumLabel;
	public UILabel SlotButtonGoldText;
	public GameObject SlotButton;
	public GameObject UnlockButton;
	public GameObject PickButton;
	public ParticleSystem PS;
	public ParticleSystem PS2;
	public UILabel ULItemIndex;

	public int CurrntSlot;

	public GameObject SkinMask;
	public UIButton UseSkinBtn;
	public GameObject UseSkinBtnGray;

   void Start () {
		getCharacter ();
		showSlotMoneyNum ();

		ViewItem (1);
		ScrollItem (2);
	}

	void OnEnable () {
	}

	// Update is called once per frame
	void Update () {
	}
  /// <summary>
  /// Reuses grid child i−1 when it exists; otherwise it loads a new ItemLabel row. The text key is
  /// i + type×100, so item 3 of type 1 looks up "103".
  /// </summary>
  public void InsItem(int i,bool have,int type, int count)

  {
		// Destroy is deferred to the end of the frame, so childCount and the child indexes stay
		// fixed while this loop removes the rows from index count onward.
		if(count==i  &&    UIItem.transform.childCount > count )
		{
		 for(int a=0; a  < UIItem.transform.childCount - count ;a++)
			{
			 UnityEngine.Object.Destroy(UIItem.transform.GetChild(count+a).gameObject);
			}

		}

	
		// Index 0 always creates a new row, since there is no child −1.
		if (UIItem.transform.childCount >= i &&  i!=0 ) {

			UIItem.transform.GetChild (i - 1).GetComponent<ItemLabel> ().Setting (i, Game.Singleton<lanbevio.LangManager>.singleton.getLang ((i + type *100).ToString ()), have);
			
		} else {

			GameObject obj = Instantiate (Resources.Load ("ItemLabel"), UIItem.transform) as GameObject;

			obj.GetComponent<ItemLabel>().Setting(i, Game.Singleton<lanbevio.LangManager>.singleton.getLang((i + type *100).ToString()) ,have );
		
		 }
	
	
	}


	//스크롤아이템바 MOVE
	public void ScrollItem(int scroll)
	{
		
		// The position and clip offset are reset before the move, so the scroll is absolute. For
		// example, scroll 2 moves 80 units from the top.
		US.transform.localPosition = new Vector3(US.transform.localPosition.x,  0f  ,US.transform.localPosition.z ); 
		US.transform.GetComponent<UIPanel>().clipOffset = new Vector2(0,0);
   	
		US.MoveRelative( new Vector3(0f, 40f * scroll , 0f) );
	}
  
  
	//여기서 매개변수 (int)는 PlyaerPrefs로 저장되기 때문에 int로 쓰게 됨..    - 슬롯 번호 ...
	public void getCharShop(int skin,int nCurrntSlot)
	{

		ani.avatar = null;
			


		NGUITools.DestroyChildren (UISkin);

		// Skin 12, for example, loads the prefab "Player/Skin/Skin 12".
		GameObject obj = Instantiate(Resources.Load("Player/Skin/Skin " + (skin) ),UISkin) as GameObject ;
	

		float iScaleNum = 1.0f;
		obj.transform.localScale = new Vector3( iScaleNum ,   iScaleNum ,  iScaleNum ); 
		 
		 
		obj.transform.localPosition =   new Vector3(0f,0f,0f);
	
		obj.transform.rotation = Quaternion.Euler(new Vector3(0, 180, 0));
	
		
		// Skins 181 to 190 use avatar2 and the rest use avatar. The check below then gives skins
		// 279 and up avatar3 and a 2.5 scale, so it must stay after this one.
		if( skin > 180 && skin < 191  )
		{
			ani.avatar = Game.MainUIGameManager.MGM.avatar2;
		}else{
			ani.avatar = Game.MainUIGameManager.MGM.avatar;
		}
		//특별스킨 279~
		if( skin >= 279  )
		{
			iScaleNum = 2.5f;
		obj.transform.localScale = new Vector3( iScaleNum ,   iScaleNum ,  iScaleNum ); 
		obj.transform.localPosition =   new Vector3(0f,0f,0f);
			
			ani.avatar = Game.MainUIGameManager.MGM.avatar3;
		}
		// Shows the 1-based slot over the slot count; index 0 of 3 skins reads "1 / 3". A skin of
		// 0 or less blanks the name and leaves the count label as it was.
		string strTemp = (nCurrntSlot+1).ToString() +  " / " +    Game.MainUIGameManager.MGM.getSkins().Count ;
		

		if(  skin > 0 )
		{
			CharLabel.text =  " #" + skin  ;//스킨이름 출력.
		    CharSkinNumLabel.text = strTemp; 
		}else{
				CharLabel.text =  " " ;//스킨이름 출력.
		}
	

	}
	
	
	public void showSlotMoneyNumShop(int price)
	{
		SlotButtonGoldText.text = string.Empty + price;
	}
	
	public void getCharacter()
	{
		

		int skin = Game.MainUIGameManager.MGM.getSkin();
		
		CurrntSlot = skin;
	
		
		getChar( CurrntSlot );
		
	}
	/// <summary>
	/// Count − 1 + 1 is the number of owned skins, so with 3 skins the price is table value 3.
	/// </summary>
	public void showSlotMoneyNum()
	{

	int nCount = Game.MainUIGameManager.MGM.getSkins().Count -1;
	int 	slotPrice = Game.TableMgr.singleton._SkinPrice_Table.getValue( nCount +1   );

		showSlotMoneyNumShop(slotPrice);
	}

	/// <summary>
	/// Trims the grid and fills rows for items 1 to count−1. It then updates the trigger's label
	/// and panel and the owned/total text, and scrolls to row 2. The type given to InsItem is MapId
	/// − 1, so item 5 uses key "5" on map 1 and "105" on map 2.
	/// </summary>
	public void ViewItem(int MapId)
	{
		
		int nCount = Game.Singleton<Game.TableBaseMgr>.singleton.values.getItemCount(MapId);
		
		MyLog.Log ("devtest ----ViewItem type {0} nCount  is {1} ", MapId, nCount);
		
		
		int nItemChildCount = UIItem.transform.childCount;
		if (nItemChildCount >= nCount) {
			// With 10 children and nCount 8, the loop runs for i = 0 to 2 and removes three rows.
			// That leaves 7 rows, one per item 1 to 7. DestroyImmediate shrinks childCount at
			// once, so each pass takes the new last child.
			for (int i = 0; i <= nItemChildCount - nCount; i++) {
					UnityEngine.Object.DestroyImmediate(UIItem.transform.GetChild( UIItem.transform.childCount - 1 ).gameObject);
			}
	
		}


		for (int i = 1; i < nCount; i++     ) {
			
			bool bHaveOrEquip = Game.Player.Me.isHaveItem (MapId, i);
			
			InsItem (i, bHaveOrEquip, MapId - 1, nCount);
		}


		UIItem.enabled = true;
		
		IT.setLabelText ( MapId ) ;
		
		
		
		IT.setObjectPanel ( MapId )  ;


 
		// The owned count comes from the static CharacterManager.CM instance, not from this
		// object.
		int nHasItemCount = CharacterManager.CM.getHasItemCount(MapId);
		
		int nAllItemCount = Game.Singleton<Game.TableBaseMgr>.singleton.values.getItemCount(MapId);




		
		
		ULItemIndex.text = nHasItemCount + "/" + nAllItemCount;
		
		
		
		
		
		ScrollItem (2);

	}


	/// <summary>
	/// Counts owned indexes from 0 to count−1, a range that starts one lower than the rows ViewItem
	/// lists.
	/// </summary>
	public int getHasItemCount( int MapId )
	{

		int nAllItemCount = Game.Singleton<Game.TableBaseMgr>.singleton.values.getItemCount(MapId);
		
		int nHasCount = 0;
		
		for(int i=0;i<nAllItemCount;i++)
		{
			if( Game.Player.Me.isHaveItem(MapId, i)   )
			{
				nHasCount++;
			}
		}

		return nHasCount;
			
	}


	/// <summary>
	/// UseSkinResult reads CurrntSlot again when the reply arrives, so the slot shown at that
	/// moment is the one recorded.
	/// </summary>
	public void ChangeSkin()
	{

		IAsyncCall rpcResult = Player.Me.SendR("UseSkin", CurrntSlot );
		rpcResult.OnResult += UseSkinResult;
	}

	/// <summary>
	/// Jumps to the last slot, the newest skin.
	/// </summary>
	public void UpdateSkin()
	{

		CurrntSlot = Game.MainUIGameManager.MGM.getSkins().Count-1;

		getChar (CurrntSlot);
	}


	/// <summary>
	/// A success reply does nothing here. Fail_SkinNumAreadyMax shows the "skinmax" text, and any
	/// other code shows "needcoin".
	/// </summary>
	public void doAddMaxSlot()
	{

		Game.Messages.IAsyncCall rpcResult = Player.Me.SendR ("DoAddMaxSlot");
		
		rpcResult.OnResult += delegate(object ret_v) {

		
			if ((int)ret_v == (int)eDMMOp_Result.Success) {
			
				
			} else if ((int)ret_v == (int)eDMMOp_Result.Fail_SkinNumAreadyMax) {
				
				
				lanbevio.ViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("skinmax"), 3);

				
				
				
			} else {
				
				lanbevio.ViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("needcoin"), 3);

			}
		
		
		
		};
	
	}

	/// <summary>
	/// Refreshes the price and hides the buy button once the skin count reaches the table's
	/// SkinCount. Nothing here shows the button again.
	/// </summary>
	public void UpdateMaxSlot()
	{
	

		int nCount = Game.MainUIGameManager.MGM.getSkins().Count -1;
		int slotPrice = Game.TableMgr.singleton._SkinPrice_Table.getValue( nCount +1   );
	showSlotMoneyNumShop(slotPrice);
	
		if( Game.MainUIGameManager.MGM.getSkins().Count >= Game.Singleton<Game.TableBaseMgr>.singleton.values.SkinCount  )
		{
			SlotButton.SetActive(false);
		}
		
	}



	public void ChangeColor()
	{
		lanbevio.ViewManager.VM.inMenu();
	}
	/// <summary>
	/// Wraps around: with 3 skins, stepping left from 0 gives 2. With no skins the slot becomes −1,
	/// and getChar falls back to skin 1.
	/// </summary>
	public void Left()
	{
		CurrntSlot --;
		
		if(CurrntSlot < 0 )
		{
			CurrntSlot = Game.MainUIGameManager.MGM.getSkins().Count-1;
		}
		getChar (CurrntSlot);
	}

	/// <summary>
	/// Wraps to 0 after the last slot; with 3 skins, slot 2 goes to 0.
	/// </summary>
	public void Right()
	{
		CurrntSlot ++;
		if( CurrntSlot > Game.MainUIGameManager.MGM.getSkins().Count-1 )
		{
			CurrntSlot =0 ;
		}
		getChar (CurrntSlot);	
	}
	
	/// <summary>
	/// The mask and the disabled use button mark the equipped slot. A null list or an out-of-range
	/// slot shows skin 1.
	/// </summary>
	public void getChar (int slot) {

		if (SkinMask != null) {
			if (slot == Game.MainUIGameManager.MGM.getSkin ()) {
				SkinMask.SetActive (true);
				UseSkinBtn.isEnabled = false;

			} else {
	                UseSkinBtn.isEnabled = true;

				SkinMask.SetActive (false);
			}
		}

		List<int> Skins = Game.MainUIGameManager.MGM.getSkins ();
	
		int skin_num = 1; //임시데이터... 기본모델이 없음.

		
		if (Skins != null) {
			if (Skins.Count > slot && slot >= 0) {
 
				skin_num = Skins [slot];
				
			}

		}
		getCharShop ( skin_num,slot );
		
	}
	  
	/// <summary>
	/// A success reply records the item locally and then refreshes the list. Any other reply shows
	/// the "needcoin" text.
	/// </summary>
	public void pickitem()
	{
		
		IAsyncCall rpcResult = Player.Me.SendR("PickItem");

		rpcResult.OnResult += delegate(object ret_v) {

			PickItemResult opResult =(PickItemResult)ret_v ;
		 
		if (opResult.ot == eDMMOp_Result.Success) {
			// The client keeps its own collection: a new item joins it before the list shows it.
			List<int> got;
			if (Player.Me.data.items == null) Player.Me.data.items = new Dictionary<int, List<int>>();
			if (!Player.Me.data.items.TryGetValue(opResult.mapID, out got)) Player.Me.data.items[opResult.mapID] = got = new List<int>();
			if (opResult.isNew) got.Add(opResult.itemID);
			
			// Any exception during the refresh is swallowed, and the local item record made above
			// stays.
			try{
				IT.it=false;
				
				haveitem( opResult.isNew );
				
				lanbevio.SoundManager.SM.PickSound();

				MyLog.Log ("devtest ------>opRe mapIndex {0} " , opResult.mapID);
					MyLog.Log ("devtest ------>opResult.itemIndex {0} " , opResult.itemID);
				
			IT.setObjectPanel( opResult.mapID);
				
				ViewItem( opResult.mapID);
				// Picked item n scrolls the list by n−1 rows.
				ScrollItem( opResult.itemID - 1);
				
				if(PS2.isPlaying)
				{
					PS2.Stop();
				}
				PS2.Play();
			}catch(Exception)
			{
				

			}

			
			} else {
				
				lanbevio.ViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("needcoin"), 3);

			}
		
		};
	}
	                    
	/// <summary>
	/// Invoke finds the method by its name string, so renaming haveretry or havenew stops it
	/// without an error.
	/// </summary>
	private void haveitem(bool isNew)
	{
		if (!isNew) {
		
			Invoke ("haveretry", 0.1f);
		} else {
			Invoke ("havenew", 0.1f);
		}
	}
	
	private void haveretry()
	{
		IT.Retry.SetActive(true);
		IT.it = false;
	}
	
	
	private void havenew()
	{ 
		IT.New.SetActive(true);
	}


	   
  // Unity Messages
void OnDisable()
{

}
	  
	  /// <summary>
	  /// On success, stores CurrntSlot as the equipped skin, restarts the particle effect and
	  /// redraws the viewer.
	  /// </summary>
	  private void UseSkinResult(object ret_v)
	  {
			
			if ((int)ret_v == (int)eDMMOp_Result.Success) {
				lanbevio.SoundManager.SM.PickSound ();
				ani.avatar = null;
				if ( PS.isPlaying ) {
					PS.Stop ();	
				}
				PS.Play ();
				
				Game.Player.Me.baseInfo.skin = CurrntSlot;
				getChar (CurrntSlot);
				
				
				
				
				
			} else {
				
				lanbevio.ViewManager.VM.Info.addText(Singleton<LangManager>.singleton.getLang("needcoin"), 3);
			
			}



	  }
	  
}

/// <summary>
/// The shop as the other screens reach it (CM), with the seeker's skin (SelectChar) and the hider's
/// prop: a random item (1 to count-1, as the shop lists them) of the current map that the player
/// owns, another than previousItem when more than one is owned; any item of the map when none is.
/// </summary>
public class CharacterManager : UIShop {

	/// <summary>
	/// Set in Awake, so the last instance to wake is the one other screens reach.
	/// </summary>
	public static CharacterManager CM;

	public int SelectChar;

	void Awake () {
		CM = this;
	}

	public int getItemSkin () {
		return getItemSkin (0);
	}

	/// <summary>
	/// For example, owned items {2, 5} with previous 2 give 5. Passing 0 removes nothing, since the
	/// list starts at 1.
	/// </summary>
	public int getItemSkin (int previousItem) {
		// Map type + 1 matches the 1-based MapId that ViewItem uses.
		int MapId = GameManager.GM.MM.Type + 1;
		int nCount = Game.Singleton<Game.TableBaseMgr>.singleton.values.getItemCount (MapId);
		List<int> items = new List<int> ();
		for (int i = 1; i < nCount; i++) {
			if (Game.Player.Me.isHaveItem (MapId, i)) {
				items.Add (i);
			}
		}
		if (items.Count > 1) {
			items.Remove (previousItem);
		}
		return items.Count == 0 ? UnityEngine.Random.Range (1, nCount) : items [UnityEngine.Random.Range (0, items.Count)];
	}
}
