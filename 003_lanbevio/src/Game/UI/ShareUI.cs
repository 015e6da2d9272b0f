using UnityEngine;
using Game;
using System.Collections.Generic;
using Game.Platform;
using UnityEngine.UI;

namespace Game.UI
{
	/// <summary>
	/// Share user interface. at camp 
	/// </summary>
	public class ShareUI :  View
	{
        /// <summary>
        /// This is share UI
        /// </summary>
        public  TextAsset shareUI;
		// Use this for initialization
		void Start () {
	
		}
		
		// Update is called once per frame
		void Update () {
	
		}


	/// <summary>
	/// Gets the title I.
	/// </summary>
	/// <returns>The title I.</returns>
	private  int GetTitleID(){

	// Picks a random title from client strings 144 to 149.
	List<int> list=new List<int>();

		list.Add (144);
		list.Add (145);
		list.Add (146);
		list.Add (147);
		list.Add (148);
		list.Add (149);

		// Random.Range with int bounds excludes the upper bound, so each of the six entries can be
		// chosen.
		return list[Random.Range(0,list.Count)];
	}

    /// <summary>
    /// Shares to chat.
    /// </summary>
    public void ShareToChat(){
            Texture2D texture = resources.LoadImageTexture2D("Image/Share/share");
              // The thumbnail goes as an encoded image file.
              byte[] png = texture.EncodeToPNG();

            string title =Singleton<ClientString>.singleton.GetClientString(GetTitleID());
            string desc =Singleton<ClientString>.singleton.GetClientString(150) ;
            // Scene 0 is passed here and 1 in ShareToFriends; this is the only difference between
            // the two methods.
            Share(Player.Me.data.shareUrl,title,desc,0,png,png.Length ) ;

        
		}

	/// <summary>
	/// Shares to friends.
	/// </summary>
	public void ShareToFriends(){
            Texture2D texture = resources.LoadImageTexture2D("Image/Share/share");
              byte[] png = texture.EncodeToPNG();

            string title =Singleton<ClientString>.singleton.GetClientString(GetTitleID());
            string desc =Singleton<ClientString>.singleton.GetClientString(150) ;
            Share(Player.Me.data.shareUrl,title,desc,1,png,png.Length ) ;
    }

    /// <summary>
    /// Share the specified url, title, desc, scene and img.
    /// </summary>
    /// <param name="url">URL.</param>
    /// <param name="title">Title.</param>
    /// <param name="desc">Desc.</param>
    /// <param name="scene">Scene.</param>
    /// <param name="img">Image.</param>
          void Share (string url, string title, string desc, int scene, byte[] img,int imgLength){
              PlatWeChatAndroid.WeChatShare(url, title, desc, scene, img,imgLength);
        }


	}//end class.
	
	
}//end namespace.
