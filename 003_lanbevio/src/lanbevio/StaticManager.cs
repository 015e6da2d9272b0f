/*
 * Holds game-wide settings and key strings as public static fields, read as StaticManager.X with
 * no instance needed. Being static, they are shared and not serialized by Unity. Runtime changes
 * therefore last until the app closes, and Inspector values do not apply.
 */
using UnityEngine;

 namespace lanbevio{
[System.Serializable]
public class StaticManager : MonoBehaviour {

		
		public static int SecretKey = 2312;
		public static float Tempfloat = 2312;
		public static bool firstexe = true;
	/// <summary>
	/// 道具选择时出现的数量
	/// </summary>
	public static int ItemCount1=60,ItemCount2=63,ItemCount3=45,ItemCount4=71,ItemCount5=59,ItemCount6=62,ItemCount7=59,
			ItemCount8=54,ItemCount9=54,ItemCount10=59,ItemCount11=51,ItemCount12=61,ItemCount13=48,ItemCount14=43,
			ItemCount15=62,SkinCount=279,GameWaitTime=10,GameReadyTime=45,MapCount=15;
		public static int BaseMaxSlot=2;
		public static int vogan=1;

		/// <summary>
		/// String names shared by other code; MaxHelpViewHiderCount and MaxHelpViewSeekerCount are
		/// declared beside the help-view names.
		/// </summary>
		public static string ConnectCode = "<CONNECT_CODE>",MainNewGuide="FirstInGame",HelpViewHiderCount = "HelpViewHiderCount",
		HelpViewSeekerCount = "HelpViewSeekerCount";
		public static int MaxHelpViewHiderCount = 1,MaxHelpViewSeekerCount = 1;

        public static string PreviousRoom = "previousRoom2";
        public static string AuthenticationValuesUserId = "AuthenticationValuesUserId2";
}
}
