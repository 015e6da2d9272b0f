/*
 * A client server-address message plus enums for system, platform, login verification, player
 * creation, operation and server load results. A second namespace block adds AnnouncementType to
 * Game.Data.
 */
using Game.Data;
using Game.Battles.Datas;
using ProtoBuf;

namespace Game
{
    [ProtoContract]
    public struct ClientUseServerInfo
    {
        [ProtoMember(1)]
        public int id;

        [ProtoMember(4)]
        public string ip;

        [ProtoMember(5)]
        public int port;

        [ProtoMember(9)]
        public bool isTest;
    }

    public enum SysType
    {
        /// <summary>
        /// Implicit values give PC 0, Android 1 and IOS 2. In SystemData.SystemId, Ios is 1 and
        /// Android is 2, so (SysType)SystemId.Android yields IOS.
        /// </summary>
        PC,
        Android,
        IOS,
    }

    /// <summary>
    /// 平台类型
    /// </summary>
    public enum PlatformType
    {
        /// <summary>
        /// PlatformType and PlatformId list similar names in different orders, so converting
        /// between them by number picks a different member.
        /// </summary>
        DE,
        XiaoMi,
        WelnoDor,
        HuaJiao,
    }

    /// <summary>
    /// 第三方平台Id类型
    /// </summary>
    public enum PlatformId
    {
        DE,
        Welnodor,
        Hujiao,
        WeChat,
    }

    public enum VerifyError
    {
        PlatformIdNotFind,		// 根据平台Id拿不到match表中的数据
        PlatformIdServerNotFind,//拿不到server表数据
        AccountIsNull,			// 输入帐号类型为空
        Exit,					// 输入退出类型为空
        CheckFail,				// 账号/Token不匹配
        AreaIdIsNull,			// 区服为空
        PlayIsNull,				// 角色数据为空
        ReLogin,                // 重复登陆
        NotFirstLogin,          // 该IP有账号登录过了，不可再创建角色

        /// <summary>
        /// Succeed is last with value 9, so default(VerifyError) is PlatformIdNotFind rather than
        /// success.
        /// </summary>
        Succeed,				// 成功
    }

    public enum eCreatePlayerResult
    {
        /// <summary>
        /// Success is 0, so a default eCreatePlayerResult reads as Success.
        /// </summary>
        Success,
        Fail,
        SameName,
        LengthError,
        HaveBlack,
        ServerIDEror,
    }

    public enum eOperateType
    {
        Login = 1,
    }

    public enum eServerState
    {
        Smooth = 1,				// 流畅	
        Hot    = 2,				// 火热
        Crowd  = 3,				// 爆满
    }
}

namespace Game.Data
{
	[ProtoContract]
	public enum  AnnouncementType
	{
		[ProtoMember(1)]
		None = 0, // 不显示
		[ProtoMember(2)]
		General = 1,// 经典活动 主界面显示
		[ProtoMember(3)]
		Wonderful = 2, // 精彩回顾 体验界面显示
		
	}
}
