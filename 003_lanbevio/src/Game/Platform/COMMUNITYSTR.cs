/*
 * Holds URL constants for service, news and forum pages; because they are const, their values are
 * compiled into every caller.
 */
using UnityEngine;

namespace Game.Platform {
	public class COMMUNITYSTR {
        
		public const string SERVICE_URL = "http://service.example/index.html?gkey=YOUR_GAME_KEY";
		public const string NEWS_URL = "http://news.example/list/1-2";
		public const string PSP_URL = "http://news.example/list/1-1";
		public const string FORUM_URL = "http://forum.example/forum-6254-1.html";
	}
}
